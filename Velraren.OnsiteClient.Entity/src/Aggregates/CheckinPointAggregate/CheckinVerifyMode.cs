/*
 * Names how a check-in point verifies: only the code, only the check-in, both, or matching the
 * ticket to the person.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public static class CheckinVerifyMode
    {
        public const string OnlyVerifyCode = "OnlyVerifyCode";
        public const string OnlyCheckin = "OnlyCheckin";
        public const string VerifyCodeAndCheckin = "VerifyCodeAndCheckin";

        public const string VerifyTicketAndPerson = "VerifyTicketAndPerson";
    }
}
