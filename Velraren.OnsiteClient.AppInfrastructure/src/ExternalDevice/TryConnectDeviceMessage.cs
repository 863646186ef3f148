using Velraren.OnsiteClient.AppInfrastructure.Enums;
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    /// <summary>
    /// 上一次连接设备的情况
    /// </summary>
    public class TryConnectDeviceMessage
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// 是否连接成功
        /// </summary>
        public bool IsOk { get; set; }
        /// <summary>
        /// 连接时间
        /// </summary>
        public DateTime Time { get; set; }

       
    }
}
