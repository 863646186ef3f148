namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 身份验证码响应
    /// </summary>
    public class AuthCodeResponse<T>
    {
        /// <summary>
        /// 服务端错误信息
        /// </summary>
        public string SysMessage { get; set; }

        /// <summary>
        /// 服务端错误码
        /// </summary>
        public string SysCode { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 业务错误信息
        /// </summary>
        public string BusinessMessage { get; set; }

        /// <summary>
        /// 业务错误码
        /// </summary>
        public string BusinessCode { get; set; }

        /// <summary>
        /// 返回对象，只有成功时有值
        /// </summary>
        public T ReturnObj { get; set; }
    }
}
