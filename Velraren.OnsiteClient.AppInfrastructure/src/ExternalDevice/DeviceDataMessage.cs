/*
 * Adds the sending device's id, type and name to a directional record, so received data keeps its
 * source text, time, record id and direction.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class DeviceDataMessage : DirectionRecordData
    {
        public string DeviceId { get; set; }
        public DeviceType DeviceType { get; set; }
        public string DeviceName { get; set; }
    }
}
