using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 登录历史记录实体类
    /// </summary>
    public class LoginRecord : BaseEntity
    {
        /// <summary>
        /// 客户端ID
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// 用户账户
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 上次登录时间
        /// </summary>
        public DateTime LastLoginTime { get; set; }
    }
}
