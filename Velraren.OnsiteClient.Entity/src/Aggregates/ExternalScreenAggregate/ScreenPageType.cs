/*
 * Names the pages an external screen can show: a welcome page, check-in success or failure, and
 * face, self-service or scan check-in.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    public static class ScreenPageType
    {
        public const string Welcome = "Welcome";
        public const string CheckinSucceed = "CheckinSucceed";
        public const string CheckinFailed = "CheckinFailed";
        public const string FaceCheckin = "FaceCheckin";
        public const string SelfCheckin = "SelfCheckin";
        public const string ScanCheckin = "ScanCheckin";
    }
}
