/*
 * Offers two collection methods, express delivery and self pickup, as static readonly
 * BaseEnumeration instances with a code and display name.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class CollectionMethods : BaseEnumeration
    {
        public static readonly CollectionMethods ExpressDelivery = new CollectionMethods("ExpressDelivery", "邮寄");
        public static readonly CollectionMethods SelfPickup = new CollectionMethods("SelfPickup", "自取");
        public CollectionMethods(string code, string name) : base(code, name)
        {
        }
    }
}
