/*
 * Pairs an attendee id with the DateTime that attendee checked in.
 */
using System;


namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class AttendeeCheckinTime
    {
        public DateTime CheckinTime { get; set; }
        public string AttendeeId { get; set; }
    }
}
