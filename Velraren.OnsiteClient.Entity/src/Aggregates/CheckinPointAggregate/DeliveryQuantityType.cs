/*
 * Names whether a delivery quantity is the default or a custom amount.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public static class DeliveryQuantityType
    {
        public const string Default = "Default";
        public const string Custom = "Custom";
    }
}
