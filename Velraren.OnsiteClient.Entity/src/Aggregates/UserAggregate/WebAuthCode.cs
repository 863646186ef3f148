namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 网页服务端Auth认证码
    /// </summary>
    public class WebAuthCode
    {
        /// <summary>
        /// 租户Id
        /// </summary>
        public string TenantId { get; set; }

        /// <summary>
        /// 客户端Id
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// 用户IMId
        /// </summary>
        public string LoginUserId { get; set; }

        /// <summary>
        /// 服务端Auth认证码
        /// </summary>
        public string Code { get; set; }
    }
}
