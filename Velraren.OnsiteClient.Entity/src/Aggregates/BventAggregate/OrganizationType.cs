/*
 * Plain holder that pairs an organization type's Code with its CodeName.
 */
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    public class OrganizationType
    {
        public string Code { get; set; }

        public string CodeName { get; set; }
    }
}
