/*
 * Form body for a verification-code login, where each lowercase property name becomes the form
 * field name. Client, grant type and scope start with fixed defaults. Mobile, email, code,
 * password and username start null and are set by the caller.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 验证码登录请求(表单字段名即属性名)
    /// </summary>
    public class CodeLoginRequest
    {
        // 与其它登录请求（BaseLoginRequest）同一客户端与范围，授权方式为验证码
        public string client_id { get; set; } = "native_assistant";

        public string grant_type { get; set; } = "custom_verification_code";

        public string scope { get; set; } = "openid AppGateway offline_access";

        public string mobile { get; set; }

        public string email { get; set; }

        public string code { get; set; }

        public string password { get; set; }

        public string username { get; set; }
    }
}
