/*
 * Temperature reading for display. It holds the full attendee and the point's name rather than its
 * Id, plus the reading's value and time (both nullable), check-in status, device and input type.
 */
using System;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 测温记录查询结果
    /// </summary>
    public class TemperatureRecordQueryResult
    {
        public Attendee Attendee { get; set; }

        public string CheckInPointName { get; set; }

        public decimal? Temperature { get; set; }

        public DateTime? TemperatureTime { get; set; }

        public string CheckinStatus { get; set; }

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string InputType { get; set; }
    }
}
