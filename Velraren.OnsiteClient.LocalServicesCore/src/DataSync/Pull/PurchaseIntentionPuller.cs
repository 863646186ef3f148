/*
 * Syncs purchase intentions for an event from the attendee API into the local repository, as one
 * variant of the generic data puller. PullPageAsync requests one page of changes since the last
 * update time, sent as ticks or as null for a full download, and SavePullResultAsync saves a
 * non-empty page in one batch and returns what the repository reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using WebApiClient;
using DateTime = System.DateTime;
using OnsiteClient.Repository;
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    public class PurchaseIntentionPuller : AbstractDataPuller<PurchaseIntention>
    {
        private readonly OnsiteClient.Repository.Interfaces.IPurchaseIntentionRepository _repository;
        private readonly IAttendeeApi _clientApi;
        protected override string DataTypeDescrption
        {
            get { return $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "采购意向")}]"; }
        }

        protected override string DataType
        {
            get { return "PurchaseIntention"; }
        }

        public PurchaseIntentionPuller(OnsiteClient.Repository.Interfaces.IPurchaseIntentionRepository repository)
        {
            _repository = repository;
            // The remote API client is resolved once here and reused for every page.
            _clientApi = HttpApi.Resolve<IAttendeeApi>();
        }

        protected override async Task<PaginatedItemsBody<PurchaseIntention>> PullPageAsync(
            string bventId,
            int pageNo,
            int pageSize,
            DateTime? lastUpdateTime)
        {
            // Without a timestamp null is sent and all intentions are requested; otherwise
            // DateTime.Ticks of the last update, e.g. 1970-01-01 is 621355968000000000.
            long? updateTime = null;
            if (lastUpdateTime != null)
            {
                updateTime = lastUpdateTime.Value.Ticks;
            }
            return await _clientApi.GetDiffPagePurchaseIntentionsAsync(bventId, pageNo, pageSize, updateTime);
        }

        protected override async Task<List<PurchaseIntention>> SavePullResultAsync(
            string bventId,
            PaginatedItemsBody<PurchaseIntention> paginatedItems,
            DateTime? lastUpdateTime = null)
        {
            // A missing or empty page saves nothing and returns an empty list.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new();
            }

            // The repository's result is returned, not the page passed in.
            return await _repository.BatchSaveAsync(paginatedItems.List.ToList());
        }
    }
}
