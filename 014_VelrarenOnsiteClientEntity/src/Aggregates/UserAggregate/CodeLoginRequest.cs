namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 验证码登录请求(表单字段名即属性名)
    /// </summary>
    public class CodeLoginRequest
    {
        public string mobile { get; set; }

        public string email { get; set; }

        public string code { get; set; }

        public string password { get; set; }

        public string username { get; set; }
    }
}
