/*
 * Pulls check-in records changed since the last sync through the delivery proxy API and
 * batch-saves them in the local check-in record repository. Pages are requested with 3000 records
 * each, and the last update time is sent as DateTime ticks, or null when absent. Each fetched page
 * is copied into a new page body whose total is its own item count. An empty page saves nothing.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using WebApiClient;
using System.Linq;
using System.Threading.Tasks;
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    /// <summary>
    /// 签到记录数据传输器
    /// </summary>
    public class CheckinRecordPuller : AbstractDataPuller<CheckinRecord>
    {
        private readonly ICheckinRecordRepository _repository;
        private readonly IDeliveryProxyApi _proxyApi;

		protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_CheckinRecord", "签到记录")}]";

		protected override string DataType => nameof(CheckinRecord);

		public CheckinRecordPuller(ICheckinRecordRepository repository)
        {
            _repository = repository;
            _proxyApi = HttpApi.Resolve<IDeliveryProxyApi>();
            PageSize = 3000;
        }

        protected override async Task<PaginatedItemsBody<CheckinRecord>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            long? updateTicks = null;
            if (lastUpdateTime != null)
            {
                updateTicks = lastUpdateTime.Value.Ticks;
            }

            var items = new List<CheckinRecord>();
            // The empty string is passed to the proxy call unchanged. The ticks value limits
            // results to records changed after the last sync.
            var diffetsPage = await _proxyApi.GetDiffCheckinRecordPageAsync(bventId, pageNo, pageSize, "", updateTicks);
            // A null or empty List leaves the returned page empty.
            if (diffetsPage.List != null && diffetsPage.List.Any())
            {
                items.AddRange(diffetsPage.List);
            }

            // The count reported is the number of records on this page, not a server-side total.
            return new PaginatedItemsBody<CheckinRecord>(pageNo, pageSize, items.Count, items);
        }

        protected override async Task<List<CheckinRecord>> SavePullResultAsync(string bventId, PaginatedItemsBody<CheckinRecord> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null or empty page saves nothing and returns an empty list.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<CheckinRecord>();
            }

            return await _repository.BatchSaveCheckinRecordsAsync(paginatedItems.List.ToList());
        }
    }
}
