/*
 * Names whether printing is started by hand or automatically.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public static class PrintModeType
    {
        public const string Hand = "Hand";
        public const string Auto = "Auto";
    }
}
