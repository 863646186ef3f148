using Velraren.OnsiteClient.AppInfrastructure.Enums;
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class DeviceStateMessage
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string DeviceId { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// 变更前状态
        /// </summary>
        public ExternalDeviceState OldState { get; set; }
        /// <summary>
        /// 变更后的状态
        /// </summary>
        public ExternalDeviceState NewState { get; set; }
        /// <summary>
        /// 变更时间
        /// </summary>
        public DateTime ChangedTime { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }
    }
}
