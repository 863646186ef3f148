using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using System;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 登录时使用的用户
    /// </summary>
    public class LoginUser : BaseEntity
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 登录使用的ID
        /// </summary>
        public string LoginUserId { get; set; }

        /// <summary>
        /// 登录邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 登录手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 登录时使用的的账户名称
        /// </summary>
        [JsonIgnore,Ignore]
        public string LoginUserName
        {
            get
            {
                string nickname = UserName;

                if (nickname.IsNullOrWhiteSpace()) nickname = Mobile;
                if (nickname.IsNullOrWhiteSpace()) nickname = Email;
                if (nickname.IsNullOrWhiteSpace()) nickname = AccountName;

                return nickname;
            }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// 账户姓名
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 用户头像圖片地址
        /// </summary>
        public string ProfileImage { get; set; }

        /// <summary>
        /// 客户端ID
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// 访问令牌
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 访问令牌的过期时间
        /// </summary>
        public DateTime TokenExpiresTime { get; set; }

        /// <summary>
        /// 访问令牌是否过期
        /// </summary>
        [JsonIgnore, Ignore]
        public bool TokenWillExpired {
            get {
                return TokenExpiresTime.AddSeconds(-60) < DateTime.Now;
            }
        }

        /// <summary>
        /// 刷新令牌
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// 登录类型
        /// </summary>
        public string TokenType { get; set; }

        /// <summary>
        /// 当前活动会务ID
        /// </summary>
        public string ActiveBventId { get; set; }

        /// <summary>
        /// 默认签到服务点(id)
        /// </summary>
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 服务类型
        /// </summary>
        public string ServiceType { get; set; } = AppServiceTypeEnum.Default.Code;

        /// <summary>
        /// 语言名称
        /// </summary>
        public string CultureName { get; set; } = "zh-CN";
        /// <summary>
        /// 是否文员账户
        /// </summary>
        public bool IsClerk { get; set; }

        /// <summary>
        /// 获取或设置运行模式，服务器或客户端
        /// </summary>
        public RunModel RunModel { get; set; }
    }
}
