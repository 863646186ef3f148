/*
 * Names the two check-in directions, In and Out, as string constants.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public static class CheckinDirections
    {
        public const string In = "In";
        public const string Out = "Out";
    }
}
