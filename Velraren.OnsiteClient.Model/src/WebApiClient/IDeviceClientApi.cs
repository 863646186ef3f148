using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using System;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// 设备Api
    /// </summary>
    public interface IDeviceClientApi : ILocalClientApi
    {
        /// <summary>
        /// 保存安检签到设备(不管是否存在)
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        [HttpPost("/api/devices/SaveCheckinDevice")]
        ITask<CheckinDevice> SaveCheckinDeviceAsync([JsonContent]CheckinDevice device);

        /// <summary>
        /// 检查是否存在升级包
        /// </summary>
        /// <param name="type"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        [HttpGet("/api/devices/CheckUpgradePackage/{type}/{version}")]
        ITask<AppUpgradeVersion> CheckUpgradePackageAsync(string type,string version);

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/devices/ServerTime")]
        ITask<DateTime> GetServerTimeAsync();
    }
}
