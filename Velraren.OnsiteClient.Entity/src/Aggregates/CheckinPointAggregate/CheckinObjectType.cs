/*
 * Names the two kinds of object a check-in applies to: an attendee or an organization.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public static class CheckinObjectType
    {
        public const string Attendee = "Attendee";

        public const string Organization = "Organization";
    }
}
