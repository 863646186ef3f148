/*
 * Extends AuthCodeRequest with one email field and takes every other field from the base.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    public class AuthCodeEmailRequest :AuthCodeRequest
    {
        public string email { get; set; }

    }
}
