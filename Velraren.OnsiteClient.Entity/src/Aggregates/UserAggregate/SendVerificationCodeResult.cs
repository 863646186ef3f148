namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 发送短验证码结果
    /// </summary>
    public class SendVerificationCodeResult
    {
        /// <summary>
        /// api需要验证用的用户名，当前登录用户名
        /// </summary>
        public string userName { get; set; }
    }
}
