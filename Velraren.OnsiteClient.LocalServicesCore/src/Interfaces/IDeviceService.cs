namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System;
    using System.Threading.Tasks;
    using Entity;
    using Entity.Aggregates.DeviceAggregate;

    /// <summary>
    /// 客户端设备服务
    /// </summary>
    public interface IDeviceService
    {
        /// <summary>
        /// 保存现勘签到设备信息
        /// </summary>
        /// <param name="device">现勘设备</param>
        /// <returns>保存的现勘签到设备</returns>
        Task<CheckinDevice> SaveCheckinDeviceAsync(CheckinDevice device);

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns>服务器时间</returns>
        Task<DateTime> GetServerTimeAsync();

        /// <summary>
        /// 检查是否有现场客户端的安装包新版本
        /// </summary>
        /// <param name="type">升级类型，local_pc,local_android</param>
        /// <param name="version">当前版本</param>
        /// <returns>升级信息</returns>
        Task<AppUpgradeVersion> CheckUpgradePackageAsync(string type, string version);
    }
}
