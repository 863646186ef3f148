using System;

using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    /// <summary>
    /// 外部设备接口
    /// </summary>
    public interface IExternalDevice
    {
        event System.EventHandler<ExternalStateChangedEventArgs> StateChanged;
        event System.EventHandler<RecivedExternalDataEventArgs> DataRecived;
        /// <summary>
        /// 外部设备状态
        /// </summary>
        ExternalDeviceState State { get; }
        /// <summary>
        /// 开始监控
        /// </summary>
        void StartMonitor();
        /// <summary>
        /// 停止监控
        /// </summary>
        void StopMonitor();
        /// <summary>
        /// 设备名称
        /// </summary>
        string DeviceName { get; }
        /// <summary>
        /// 设备描述
        /// </summary>
        string Descrption { get; }
    }
}
