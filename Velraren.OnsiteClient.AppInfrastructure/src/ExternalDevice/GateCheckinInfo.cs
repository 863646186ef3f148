/*
 * Shape of the JSON in a wing gate record's Source; gate data reaches the screen only when
 * Attendee is present.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class GateCheckinInfo
    {
        public string BventId { get; set; }
        public SimpleAttendee Attendee { get; set; }
        public bool UseFaceIdentify { get; set; }
        public string CheckinMatchStatus { get; set; }
    }
}
