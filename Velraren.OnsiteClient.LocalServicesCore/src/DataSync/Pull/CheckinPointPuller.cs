/*
 * Pulls check-in points changed since the last sync from the remote check-in point API, one page
 * at a time, and batch-saves them locally. PullPageAsync sends the last update time as DateTime
 * ticks, or null when there is none. When the client runs in English, the default names that
 * arrive in Chinese are replaced with English names before saving. An empty page saves nothing and
 * returns an empty list.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using Velraren.OnsiteClient.AppInfrastructure;
using System.Linq;
using WebApiClient;
using System.Threading.Tasks;
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    /// <inheritdoc />
    /// <summary>
    /// 签到点数据传输器
    /// </summary>
    public class CheckinPointPuller : AbstractDataPuller<CheckinPoint>
    {
        private readonly ICheckinPointRepository _repository;
        private readonly ICheckinPointApi _clientApi;

        protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_CheckinPoint", "签到点")}]";

        protected override string DataType => nameof(CheckinPoint);

        public CheckinPointPuller(ICheckinPointRepository repository)
        {
            _repository = repository;
            _clientApi = HttpApi.Resolve<ICheckinPointApi>();
        }

        protected override async Task<PaginatedItemsBody<CheckinPoint>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            long? updateTicks = null;
            if (lastUpdateTime != null)
            {
                // The server filter takes DateTime.Ticks in 100-nanosecond units, so a time one
                // second later is 10,000,000 ticks larger.
                updateTicks = lastUpdateTime.Value.Ticks;
            }
            return await _clientApi.GetDiffPageAsync(bventId, pageNo, pageSize, updateTicks);
        }

        protected override async Task<List<CheckinPoint>> SavePullResultAsync(string bventId, PaginatedItemsBody<CheckinPoint> paginatedItems, DateTime? lastUpdateTime = null)
        {
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<CheckinPoint>();
            }
            // If Settings is null, or the language is not English, names are saved exactly as
            // received.
            if (ClientRuntimes.Settings != null && ClientRuntimes.Settings.IsEnglish)
            {
                // 翻译签到点名
                var checkinPointsDefault = paginatedItems.List.Where(x => x.Name == "默认签到点" || x.Name == "默认展商签到点");
                if (checkinPointsDefault != null && checkinPointsDefault.Any())
                {
                    foreach (var item in checkinPointsDefault)
                    {
                        item.Name = "Default Check-in Point";
                    }
                }

                // Only the first matching access point is renamed, and any later match keeps its
                // received name.
                var accessPoint = paginatedItems.List.FirstOrDefault(x => x.Name == "默认门禁点");
                if (accessPoint != null)
                {
                    accessPoint.Name = "Default Access Point";
                }
            }

            // The renaming changes the received objects themselves, so the English names are what
            // gets stored.
            return await _repository.BatchSaveAsync(paginatedItems.List.ToList());
        }
    }
}
