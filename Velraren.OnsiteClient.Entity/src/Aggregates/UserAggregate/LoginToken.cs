namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 登录令牌
    /// </summary>
    public class LoginToken : LoginStatus
    {
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string Access_token { get; set; }
        /// <summary>
        /// 访问令牌的有效时间，单位为秒
        /// </summary>
        public long Expires_in { get; set; }
        /// <summary>
        /// 登录用户类型
        /// </summary>
        public string Token_type { get; set; }
        /// <summary>
        /// 刷新令牌，用于重新获取访问令牌。
        /// </summary>
        public string Refresh_token { get; set; }
        /// <summary>
        /// 授权范围
        /// </summary>
        public string Scope { get; set; }
    }
}
