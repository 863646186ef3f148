/*
 * Flattened check-in record row for display. It holds the attendee or exhibitor, who checked in
 * and the clerk, the current and first check-in times, the point, device and input used, the
 * direction, and health details.
 */
using System;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 签到记录查询结果
    /// </summary>
    public class CheckinRecordQueryResult
    {
        /// <summary>
        /// Attendee and Exhibitor sit side by side, next to AttendeeId and OrganizationId. This
        /// class does not enforce which pair is filled.
        /// </summary>
        public Attendee Attendee { get; set; }

        public Exhibitor Exhibitor { get; set; }

        public string BindBventId { get; set; }

        public string AttendeeId { get; set; }

        public string OrganizationId { get; set; }

        public string CheckinName { get; set; }

        public string CheckinPhone { get; set; }

        public string ClerkCompany { get; set; }

        public string ClerkMobile { get; set; }

        public string ClerkName { get; set; }

        /// <summary>
        /// 本次签到时间
        /// </summary>
        public DateTime CurrentCheckinTime { get; set; }

        /// <summary>
        /// 首次签到时间
        /// </summary>
        public DateTime FirstCheckinTime { get; set; }

        public string CheckInPointId { get; set; }

        public string CheckInPointName { get; set; }

        public string FromType { get; set; }

        public string DeviceName { get; set; }

        public string DeviceId { get; set; }

        public string InputType { get; set; }

        public string InputCode { get; set; }

        public string Direction { get; set; }

        /// <summary>
        /// Temperature and the other health fields are strings here, unlike the nullable decimal
        /// Temperature on TemperatureRecordQueryResult.
        /// </summary>
        public string Temperature { get; set; }

        public string HealthyCode { get; set; }

        public string NucleicAcidInfo { get; set; }

        public string Vaccine { get; set; }

        public string Tag { get; set; }
    }
}
