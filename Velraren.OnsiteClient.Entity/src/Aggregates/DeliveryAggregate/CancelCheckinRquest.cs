/*
 * Request to cancel one attendee's check-in at a given point of an event. It carries the
 * attendee's role as a number and a bound attendee Id.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 取消参会人签到
    /// </summary>
    public class CancelCheckinRquest
    {
        public string BventId { get; set; }

        public string AttendeeId { get; set; }

        public string CheckinPointId { get; set; }

        public long AttendeeRole { get; set; }

        public string BindAttendeeId { get; set; }
    }
}
