/*
 * Network settings that a DeviceStartArgument carries alongside ComSetting.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class NetSetting
    {
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public string Protocol { get; set; }
    }
}
