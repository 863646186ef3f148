/*
 * Syncs check-in point groups for an event from the delivery proxy API into the local repository,
 * as one variant of the generic data puller. PullPageAsync asks for one page, sending the last
 * update time as ticks or null when there is none, and SavePullResultAsync stores a page after
 * flattening each group's checkpoint ids into a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using OnsiteClient.Repository;
using WebApiClient;
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    public class CheckinPointGroupPuller : AbstractDataPuller<CheckinPointGroup>
    {
        private readonly OnsiteClient.Repository.Interfaces.ICheckinPointGroupRepository _repository;
        private readonly IDeliveryProxyApi _proxyApi;
        protected override string DataTypeDescrption
        {
            get { return $"[{ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "签到分组")}]"; }
        }

        protected override string DataType
        {
            get { return "CheckinPointGroup"; }
        }

        public CheckinPointGroupPuller(OnsiteClient.Repository.Interfaces.ICheckinPointGroupRepository repository)
        {
            _repository = repository;
            // The remote API client is resolved once here and reused for every page.
            _proxyApi = HttpApi.Resolve<IDeliveryProxyApi>();
        }

        protected override async Task<PaginatedItemsBody<CheckinPointGroup>> PullPageAsync(
         string bventId,
          int pageNo,
         int pageSize,
         DateTime? lastUpdateTime)
        {
            // A null timestamp is sent as null, so the server returns all groups rather than only
            // changed ones.
            long? updateTime = null;
            if (lastUpdateTime != null)
            {
                updateTime = lastUpdateTime.Value.Ticks;
            }
            return await _proxyApi.GetCheckinPointGroupDiffPageAsync(bventId, pageNo, pageSize, updateTime);
        }

        protected override async Task<List<CheckinPointGroup>> SavePullResultAsync(
            string bventId,
            PaginatedItemsBody<CheckinPointGroup> paginatedItems,
            DateTime? lastUpdateTime = null)
        {
            // A missing or empty page saves nothing and returns an empty list.
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new();
            }
            foreach (var item in paginatedItems.List)
            {
                // The id list is stored as a comma-joined string, e.g. ids "a" and "b" become
                // "a,b"; an empty collection gives an empty string.
                item.CheckinPointIdsStr = item.CheckinPointIds.IsEmpty() ? "" : string.Join(",", item.CheckinPointIds);
            }
            // The repository's result is returned, not the page passed in.
            return await _repository.BatchSaveAsync(paginatedItems.List.ToList());
        }
    }
}
