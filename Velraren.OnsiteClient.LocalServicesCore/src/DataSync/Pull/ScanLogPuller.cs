/*
 * Pulls scan log entries for an event from the delivery proxy API page by page and batch-saves
 * each page locally, under the DataType key "CheckinRecord". PullPageAsync sends the page number,
 * page size and last update time (as ticks) to the server, then copies the returned list into a
 * new page body whose total is the size of this page alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    public class ScanLogPuller : AbstractDataPuller<ScanLog>
    {
        private readonly IScanLogRepository _repository;
        private readonly IDeliveryProxyApi _proxyApi;
        protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_ScanLog", "入场日志")}]";
        protected override string DataType => "CheckinRecord";
        public ScanLogPuller(IScanLogRepository repository)
        {
            _repository = repository;
            _proxyApi = HttpApi.Resolve<IDeliveryProxyApi>();
            // Sets the inherited PageSize to 3000 for this puller.
            PageSize = 3000;
        }

        protected override async Task<PaginatedItemsBody<ScanLog>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            long? ticks = null;
            if (lastUpdateTime.HasValue)
            {
                // Ticks are 100-nanosecond intervals; null is sent when there is no last update
                // time.
                ticks = lastUpdateTime.Value.Ticks;
            }

            var records = new List<ScanLog>();
            var response = await _proxyApi.GetScanLogDiffPageAsync(bventId, pageNo, pageSize, ticks).ConfigureAwait(false);
            // A null or empty server list leaves the records list empty, and the body then reports
            // a total of 0.
            if (response.List != null && response.List.Any())
            {
                records.AddRange(response.List);
            }

            // The total is this page's record count, not the server's overall total. A full page
            // of 3,000 reports 3,000, and a last page of 120 reports 120.
            return new PaginatedItemsBody<ScanLog>(pageNo, pageSize, records.Count, records);
        }

        protected override async Task<List<ScanLog>> SavePullResultAsync(string bventId, PaginatedItemsBody<ScanLog> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null body, null list or empty list returns a new empty list and saves nothing.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0) return new List<ScanLog>();

            // Returns the list produced by the repository's batch save.
            return await _repository.BatchSaveScanLogsAsync(paginatedItems.List.ToList()).ConfigureAwait(false);
        }
    }
}
