/*
 * Describes one device for the device manager to start: its type, name, communication type, and
 * serial or network settings. ExternalDeviceMonitor sends it as a StartDevice message and keeps it
 * by device name so it can be resent after a restart.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class DeviceStartArgument
    {

        public DeviceStartArgument()
        {
            // Each new instance gets a fresh GUID string as its id, and setting Id afterwards
            // replaces it.
            Id = Guid.NewGuid().ToString();
        }
        public string Id { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 串口配置
        /// </summary>
        public ComSetting ComSetting { get; set; }
        /// <summary>
        /// 网口配置
        /// </summary>
        public NetSetting NetSetting { get; set; }
        /// <summary>
        /// 通信方式
        /// </summary>
        public CommunicationType CommunicationType { get; set; }
    }
}
