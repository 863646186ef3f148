/*
 * Carries the code, ticket, randStr and businessType fields that the email and mobile requests
 * share, with lowercase names as written.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    #region 邮箱验证

    public class AuthCodeRequest
    {
        public string code { get; set; }
        public string ticket { get; set; }
        public string randStr { get; set; }
        public string businessType { get; set; }
    }
    #endregion
}
