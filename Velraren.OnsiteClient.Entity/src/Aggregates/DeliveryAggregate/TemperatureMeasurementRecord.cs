/*
 * Stored temperature reading for an attendee at a check-in point, with a nullable value and time,
 * check-in status and device. TemperatureRecordQueryResult shows the same reading with the full
 * attendee and the point name.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 测温记录
    /// </summary>
    public class TemperatureMeasurementRecord : BaseBventEntity
    {
        public string AttendeeId { get; set; }

        public string CheckinPointId { get; set; }

        public decimal? Temperature { get; set; }

        public DateTime? TemperatureTime { get; set; }

        public string CheckinStatus { get; set; }

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string InputType { get; set; }
    }
}
