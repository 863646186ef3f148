/*
 * Reports this workstation to the server as a PC check-in device and keeps its status and last
 * activity current. One static CheckinDevice, filled once from WorkStationInfo, is changed by each
 * call and saved through the device API. The Id the server returns on the first save is kept, so
 * later saves carry it.
 */
using System;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using DeviceAggregate = Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Model.WebApiClient;

namespace Velraren.OnsiteClient.Presenters.Monitors
{
    /// <summary>
    /// 签到设备状态监视器
    /// </summary>
    public static class CheckinDeviceStatusMonitor
    {
        private static readonly CheckinDevice _device = new CheckinDevice()
        {
            Code = WorkStationInfo.Current.ClientId,
            Name = WorkStationInfo.Current.ComputerName,
            MacAddress = WorkStationInfo.Current.MacAddress,
            Type = "PC",
        };

        /// <summary>
        /// 设备上线
        /// </summary>
        public static void Online()
        {
            _device.Status = DeviceAggregate.DeviceStatus.Online.Code;
            // Fire-and-forget: the save runs on a pool thread, and Unwrap exposes the inner async
            // task. A fault is only logged, so callers never see a failure to go online.
            Task.Factory.StartNew(RefreshDeviceStatusAsync).Unwrap().ContinueWith(t => Logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 设备离线
        /// </summary>
        public static async Task OfflineAsync()
        {
            _device.Status = DeviceAggregate.DeviceStatus.Offline.Code;
            // Unlike Online, this call is awaited, so any exception reaches the caller.
            await RefreshDeviceStatusAsync();
        }

        /// <summary>
        /// 刷新设备状态
        /// </summary>
        public static async Task RefreshDeviceStatusAsync()
        {
            // A null bvent or check-in point selection is sent as an empty string.
            _device.LastActiveBventId = Settings.SelectedBventId ?? "";
            _device.LastActiveCheckinPointId = Settings.SelectedCheckPointId?? "";
            _device.LastActiveTime = DateTime.Now;
            var dev = await WebApiClient.HttpApi.Resolve<IDeviceClientApi>().SaveCheckinDeviceAsync(_device).ConfigureAwait(false);
            // The Id is set only once; later saves never replace it.
            if (string.IsNullOrWhiteSpace(_device.Id))
                _device.Id = dev.Id;
        }
    }
}
