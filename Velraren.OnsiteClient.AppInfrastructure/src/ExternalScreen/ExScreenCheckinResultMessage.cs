/*
 * Body of a "ScreenCheckinSuccess" message from the screen process, deserialized into attendee,
 * status and record objects that ExternalScreenMonitor passes on unchanged through
 * ExtScreenCheckinSuccessMessage.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class ExScreenCheckinResultMessage
    {
        public string CheckPintId { get; set; }
        public Attendee Attendee { get; set; }
        public string CheckInStatus { get; set; }
        public CheckinRecord CheckinRecord { get; set; }

        public ScanRecord ScanRecord { get; set; }
    }
}
