/*
 * Command to check in one attendee or one organization at a point. It ties the check-in to a scan
 * record and carries the direction, check-in person and clerk details, input type and device.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 单人(单个组织)签到命令
    /// </summary>
    public class SingleCheckinCommand
    {
        public string CheckinPointId { get; set; }

        public string AttendeeId { get; set; }

        public string OrganizationId { get; set; }

        public string ScanRecordId { get; set; }

        public string Direction { get; set; }

        public string CheckinName { get; set; }

        public string CheckinPhone { get; set; }

        public string ClerkName { get; set; }

        public string ClerkMobole { get; set; }

        public string ClerkCompany { get; set; }

        public string InputType { get; set; }

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }
    }
}
