/*
 * Names the kinds of check-in point as string constants, covering registration, access,
 * organizations, meetings, agenda items, transfers, dining, stays and badge printing.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public static class CheckinPointTypes
    {
        public const string Register = "Register";
        public const string Access = "Access";
        public const string Organization = "Organization";
        public const string Meeting = "Meeting";
        public const string Agenda = "Agenda";
        public const string Transfer = "Transfer";
        public const string Restaurant = "Restaurant";
        public const string Stay = "Stay";
        public const string BadgePrint = "BadgePrint";

    }
}
