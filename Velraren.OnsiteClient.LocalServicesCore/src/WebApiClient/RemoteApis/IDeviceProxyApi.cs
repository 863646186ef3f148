/*
 * Declares the device-side remote calls: registering a check-in device and getting back the
 * server-built record, reporting an app upgrade, reading the server clock, checking for an upgrade
 * package, and requesting a face recognition serial number. Body parameters are sent as JSON,
 * while type and version fill the upgrade check route's placeholders.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using System;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// SaveAppUpgradeHistoryAsync answers with a CheckinDevice rather than a version record, and
    /// GetFaceIndentifySerialNumberAsync answers with an untyped object, so callers must read those
    /// replies accordingly.
    /// </summary>
    [ApiUriFilter]
    public interface IDeviceProxyApi: IRemoteApi
    {
        #region 40-提交新建的签到设备信息
        /// <summary>
        /// 40-提交新建的签到设备信息
        /// </summary>
        /// <param name="device">设备信息</param>
        /// <returns> 网站自动生成的签到设备信息</returns>
        [HttpPost("/api/MobileHttpAggregator/Devices/SaveCheckinDevice")]
        ITask<CheckinDevice> SaveCheckinDeviceAsync([JsonContent] CheckinDevice device);
        #endregion

        #region 41-提交客户端App版本更新记录
        /// <summary>
        /// 41-提交客户端App版本更新记录
        /// </summary>
        /// <param name="packageInfo">客户端App版本更新记录: deviceId、name、copyright、price、url、version</param>
        [HttpPost("/api/MobileHttpAggregator/Devices/SaveAppUpgradeHistory")]
        ITask<CheckinDevice> SaveAppUpgradeHistoryAsync([JsonContent] AppUpgradeVersion packageInfo);
        #endregion

        /// <summary>
        /// 获取服务器时间
        /// </summary> 
        [HttpGet("/api/MobileHttpAggregator/Devices/TimeService")]
        Task<DateTime> GetServerTimeAsync();

        /// <summary>
        /// 检查升级包
        /// </summary>
        [HttpGet("/api/MobileHttpAggregator/Devices/GetAppServerDiffVersionInfo/{type}/{version}")]
        Task<AppUpgradeVersion> CheckUpgradePackagesAsync(string type, string version);
        /// <summary>
        /// 获取人脸识别序列号
        /// </summary>
        [HttpPost("/api/MobileHttpAggregator/Devices/GetFaceIndentifySerialNumber")]
        Task<object> GetFaceIndentifySerialNumberAsync([JsonContent] RequestQuery.GetFaceIndentifySerialNumberRequest req);
    }
}
