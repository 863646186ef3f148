/*
 * Names the scopes a check-in point can cover: all, an agenda, an item, an attendee type, or Self.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{

    public static class CheckinRangeType
    {
        public const string All = "All";
        public const string Agenda = "Agenda";
        public const string Item = "Item";
        public const string AttendeeType = "AttendeeType";
        public const string Self = "Self";//查本
    }
}
