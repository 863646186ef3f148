namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 登录状态
    /// </summary>
    public class LoginStatus
    {
        /// <summary>
        /// 表示登录请求操作中出现的错误
        /// </summary>
        public bool HasError => !string.IsNullOrWhiteSpace(Error);
        /// <summary>
        /// 表示登录请求操作中出现的错误
        /// </summary>
        public string Error { get; set; }
        /// <summary>
        /// 表示错误的详细描述
        /// </summary>
        public string Error_description { get; set; }
    }
}
