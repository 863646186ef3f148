using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// 参会人扩展
    /// </summary>
    public static class AttendeeExt
    {
        /// <summary>
        /// 由远程相对路径(或地址)得到本地相对文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetAvatarRealPath(this string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return "";
            }
            var realPath = path.Split('?')[0];
            if (Uri.TryCreate(realPath, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http"))
            {
                realPath = uri.AbsolutePath;
            }
            return realPath.Trim('/', '\\');
        }

        /// <summary>
        /// 选项值(多个以逗号分隔)转为选项描述，没有对应选项时返回空
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string TryGetValueFromOptions(BventField field, string value)
        {
            if (field?.Options == null || string.IsNullOrWhiteSpace(value))
            {
                return "";
            }
            try
            {
                var options = JsonConvert.DeserializeObject<List<RegPathFieldsOption>>(field.Options);
                if (options == null)
                {
                    return "";
                }
                var describes = value.Split(',')
                    .Select(code => options.FirstOrDefault(o => o.Code == code.Trim())?.OptionDescribe)
                    .Where(d => d != null)
                    .ToList();
                return string.Join(",", describes);
            }
            catch (JsonException)
            {
                return "";
            }
        }

        /// <summary>
        /// 转换查询条件：每个字段一个条件，组内以 groupOperatorType 连接
        /// </summary>
        public static AttendeeConditionGroup TransfCondition(this List<BventField> bventFields, string fieldValue, string groupOperatorType = "OR", string operatorType = "EQ")
            => ExhibitorExt.TransfCondition(bventFields, fieldValue, groupOperatorType, operatorType);
    }
}
