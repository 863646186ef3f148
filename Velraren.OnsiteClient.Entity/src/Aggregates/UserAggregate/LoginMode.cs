/*
 * Selects how a user logs in: with an account and password (0) or with a mobile number and code
 * (1).
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    public enum LoginMode
    {
        /// <summary>
        /// 账号密码登录
        /// </summary> 
        AccountPassword = 0,
        /// <summary>
        /// 手机号验证码登录
        /// </summary> 
        MobileCode
    }
}
