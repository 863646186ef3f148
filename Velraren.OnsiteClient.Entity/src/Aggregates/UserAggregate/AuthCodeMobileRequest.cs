/*
 * Extends AuthCodeRequest with one mobile field and takes every other field from the base.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    public class AuthCodeMobileRequest : AuthCodeRequest
    {
        public string mobile { get; set; }

    }
}
