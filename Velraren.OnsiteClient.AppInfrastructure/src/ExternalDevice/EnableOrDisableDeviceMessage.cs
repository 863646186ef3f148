/*
 * Body of the EnableOrDisableDevice message. It names a device by type and name, says whether to
 * enable it, and passes its setting as a string.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class EnableOrDisableDeviceMessage
    {
        public DeviceType DeviceType { get; set; }
        public bool IsEnable { get; set; }
        public string DeviceSetting { get; set; }
        public string DeviceName { get; set; }
    }
}
