namespace Velraren.OnsiteClient.AppInfrastructure.Enums
{
    /// <summary>
    /// 登录错误类型
    /// </summary>
    public enum LoginErrorType
    {
        /// <summary>没有错误</summary>
        None,
        /// <summary>账号错误</summary>
        Account,
        /// <summary>密码错误</summary>
        Password,
        /// <summary>验证图错误</summary>
        Code,
        /// <summary>系统错误</summary>
        System,
        /// <summary>租户Id为空</summary>
        TenantIdIsNull,
        /// <summary>未知错误</summary>
        UnknowErr,
        /// <summary>手机验证码错误</summary>
        MobileCode
    }
}
