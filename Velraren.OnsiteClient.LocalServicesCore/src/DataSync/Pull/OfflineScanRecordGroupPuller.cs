/*
 * Pulls offline scan record groups for an event from the delivery proxy API one page at a time and
 * batch-saves each page in the local repository. Unlike the exhibitor-style pullers, PullPageAsync
 * passes pageNo and pageSize straight to the server and returns its page body unchanged. The last
 * update time is sent as DateTime ticks.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{

    public class OfflineScanRecordGroupPuller : AbstractDataPuller<OffLineScanRecordGroup>
    {
        private readonly IOffLineScanRecordGroupRepository _repository;
        private readonly IDeliveryProxyApi _proxyApi;
        protected override string DataTypeDescrption => $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "离线扫码批次记录")}]";

        protected override string DataType => "OffLineScanRecordGroup";
        public OfflineScanRecordGroupPuller(IOffLineScanRecordGroupRepository repository)
        {
            _repository = repository;
            // The proxy API client is resolved through WebApiClient's HttpApi, not injected.
            _proxyApi = HttpApi.Resolve<IDeliveryProxyApi>();
        }

        protected override async Task<PaginatedItemsBody<OffLineScanRecordGroup>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            long? ticks = null;
            if (lastUpdateTime.HasValue)
            {
                // Ticks count 100-nanosecond intervals of the DateTime value. When there is no
                // last update time, null is sent instead.
                ticks = lastUpdateTime.Value.Ticks;
            }
            return await _proxyApi.GetOffLineScanRecordGroupDiffPageAsync(bventId, pageNo, pageSize, ticks).ConfigureAwait(false);
        }

        protected override async Task<List<OffLineScanRecordGroup>> SavePullResultAsync(string bventId, PaginatedItemsBody<OffLineScanRecordGroup> paginatedItems, DateTime? lastUpdateTime = null)
        {
            // A null body, null list or empty list returns a new empty list without calling the
            // repository.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0) return new List<OffLineScanRecordGroup>();
            
            // The result is whatever list the repository's BatchSaveAsync returns, not the pulled
            // list itself.
            return await _repository.BatchSaveAsync(paginatedItems.List.ToList()).ConfigureAwait(false);

        }

    }
}
