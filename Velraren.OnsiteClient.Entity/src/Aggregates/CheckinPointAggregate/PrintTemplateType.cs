/*
 * Names the two print template kinds, Attendees and Fixed, as string constants.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public static class PrintTemplateType
    {
        public const string Attendees = "Attendees";
        public const string Fixed = "Fixed";
    }
}
