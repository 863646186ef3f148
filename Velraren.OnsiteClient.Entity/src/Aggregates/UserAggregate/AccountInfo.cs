using Newtonsoft.Json;

namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public class AccountInfo
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        [JsonProperty("x-accountId")]
        public string AccountId { get; set; }

        /// <summary>
        /// 账户姓名
        /// </summary>
        [JsonProperty("x-accountName")]
        public string AccountName { get; set; }

        /// <summary>
        /// 组织Id
        /// </summary>
        [JsonProperty("x-orgIds")]
        public string OrgIds { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [JsonProperty("x-name")]
        public string Name { get; set; }
    }
}
