using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Velraren.OnsiteClient.Entity.Aggregates
{
    /// <summary>
    /// 枚举基类
    /// </summary>
    public abstract class BaseEnumeration
    {
        protected BaseEnumeration(string code, string name)
        {
            Code = code;
            Name = name;
        }

        /// <summary>
        /// 枚举名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 枚举代码
        /// </summary>
        public string Code { get; }

        /// <summary>
        /// 根据代码获取枚举
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="code">枚举代码</param>
        /// <returns>枚举</returns>
        public static T FromCode<T>(string code) where T : BaseEnumeration
        {
            return GetAll<T>().FirstOrDefault(x => x.Code == code);
        }

        /// <summary>
        /// 通过枚举名获取枚举
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="name">枚举名</param>
        /// <returns>枚举</returns>
        public static T FromName<T>(string name) where T : BaseEnumeration
        {
            return GetAll<T>().FirstOrDefault(x => x.Name == name);
        }

        /// <summary>
        /// 获取类中定义的枚举
        /// </summary>
        /// <typeparam name="T">定义枚举类型</typeparam>
        /// <returns>枚举集合</returns>
        public static IEnumerable<T> GetAll<T>() where T : BaseEnumeration
            => typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Select(f => f.GetValue(null))
                .Cast<T>();

        /// <summary>
        /// 通过代码得到枚举名称
        /// </summary>
        /// <param name="code">枚举代码</param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetName<T>(string code) where T : BaseEnumeration
        {
            if (code.IsNullOrWhiteSpace()) return code;

            var enumeration = FromCode<T>(code);

            if (enumeration != null)
                return enumeration.Name;
            else
                return code;
        }
    }

    /// <summary>
    /// 国际化改造枚举基类
    /// </summary>
    public abstract class BaseEnumerationV2
    {
        protected BaseEnumerationV2(string code, string name, string resourceKey)
        {
            Code = code;
            Name = name;
            ResourceKey = resourceKey;
        }

        /// <summary>
        /// 枚举名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 枚举代码
        /// </summary>
        public string Code { get; }

        /// <summary>
        /// 国际化资源配置
        /// </summary>
        public string ResourceKey { get; }

        /// <summary>
        /// 根据代码获取枚举
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="code">枚举代码</param>
        /// <returns>枚举</returns>
        public static T FromCode<T>(string code) where T : BaseEnumerationV2
        {
            return GetAll<T>().FirstOrDefault(x => x.Code == code);
        }

        /// <summary>
        /// 通过枚举名获取枚举
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="name">枚举名</param>
        /// <returns>枚举</returns>
        public static T FromName<T>(string name) where T : BaseEnumerationV2
        {
            return GetAll<T>().FirstOrDefault(x => x.Name == name);
        }

        /// <summary>
        /// 获取类中定义的枚举
        /// </summary>
        /// <typeparam name="T">定义枚举类型</typeparam>
        /// <returns>枚举集合</returns>
        public static IEnumerable<T> GetAll<T>() where T : BaseEnumerationV2
            => typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Select(f => f.GetValue(null))
                .Cast<T>();

        /// <summary>
        /// 通过代码得到枚举名称
        /// </summary>
        /// <param name="code">枚举代码</param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetName<T>(string code) where T : BaseEnumerationV2
        {
            if (code.IsNullOrWhiteSpace()) return code;

            var enumeration = FromCode<T>(code);

            if (enumeration != null)
                return enumeration.Name;
            else
                return code;
        }

        /// <summary>
        /// 通过代码找资源配置
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetResourceKey<T>(string code) where T : BaseEnumerationV2
        {
            if (code.IsNullOrWhiteSpace()) return code;

            var enumeration = FromCode<T>(code);

            if (enumeration != null && !string.IsNullOrWhiteSpace(enumeration.ResourceKey))
                return enumeration.ResourceKey;
            else
                return code;
        }
    }

    /// <summary>
    /// 支持上传的会议数据基类
    /// </summary>
    public abstract class BaseBventSupportUploadEntity : BaseBventEntity
    {
        /// <summary>
        /// 是否需要上传
        /// </summary>
        public bool NeedUpload { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime? UploadTime { get; set; }
    }

    /// <summary>
    /// 参会实体基类
    /// </summary>
    public abstract class BaseEntity : IEntity
    {
        protected BaseEntity()
        {
            this.CreatedDate = DateTime.Now;
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        [Velraren.OnsiteClient.Entity.Attributes.Index(false)]
        public string Id { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LatestUpdatedDate { get; set; }

        /// <summary>
        /// 最后更新的用户
        /// </summary>
        [JsonIgnore]
        public string LatestUpdatedUserId { get; set; }

        /// <summary>
        /// 当前记录创建时间
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// 创建当前记录的用户
        /// </summary>
        [JsonIgnore]
        public string CreatedUserId { get; set; }

        /// <summary>
        /// 租户Id
        /// </summary>
        public string TenantId { get; set; }

        /// <summary>
        /// 顶层组织Id
        /// </summary>
        public string TopOrgId { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        public bool IsDeleted { set; get; }
    }

    /// <summary>
    /// 会议数据基类
    /// </summary>
    public abstract class BaseBventEntity : BaseEntity, IBventEntity
    {
        /// <summary>
        /// 会议Id
        /// </summary>
        [Velraren.OnsiteClient.Entity.Attributes.Index(false)]
        public string BventId { get; set; }
    }
}
