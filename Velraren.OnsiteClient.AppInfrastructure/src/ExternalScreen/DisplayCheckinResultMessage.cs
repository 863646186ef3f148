/*
 * Body of "DisplayCheckinResult" messages sent to the screen; failure messages fill only
 * CheckinStatus.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class DisplayCheckinResultMessage
    {
        public string CheckinStatus { get; set; }

        public string AttendeeId { get; set; }
        public string BventId { get; set; }

        public string FromType { get; set; }
    }
}
