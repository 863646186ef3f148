namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 离线创建的参会人
    /// </summary>
    public class OffLineAttendee : BaseBventEntity
    {
        public string FullName { get; set; }

        /// <summary>
        /// 参会人角色(AttendeeRole的Code)
        /// </summary>
        public string AttendeeRole { get; set; }

        public string Email { get; set; }

        public string Mobile { get; set; }

        public string Company { get; set; }

        public string AttendeeTypeId { get; set; }

        public string TicketId { get; set; }

        public string CheckinCode { get; set; }

        public int PrintCount { get; set; }
    }
}
