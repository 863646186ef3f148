namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 身份验证码响应
    /// </summary>
    public class AuthCode
    {
        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public string Ticket { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public string RandStr { get; set; }
    }
}
