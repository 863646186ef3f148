/*
 * Record of badges handed to an organization at a check-in point, with the receiver's full name
 * and mobile number and the attendee ids in one string.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class OrganizationReceiveBadgeRecord : BaseBventSupportUploadEntity
    {
        public string OrganizationId { get; set; }
        public string CheckinPointId { get; set; }
        public string AttendeeIds { get; set; }

        public string ReceiveFullName { get; set; }
        public string ReceiveMobile { get; set; }
    }
}
