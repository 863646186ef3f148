/*
 * Fetches all attendee items for a bvent in one unpaged call, filters them on the client by update
 * time, and wraps them as a single page. The base puller then saves that page through the item
 * repository.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Velraren.OnsiteClient.AppInfrastructure.Resource;
    using Velraren.OnsiteClient.Entity;
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Infrastructure.Extensions;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
    using Velraren.OnsiteClient.Repository.Interfaces;
    using global::WebApiClient;

    public class SkuItemPuller : AbstractDataPuller<SkuItem>
    {
        private readonly ISkuItemRepository _repository;
        private readonly IAttendeeApi _clientApi;

        protected override string DataTypeDescrption => "[" + ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "参会人商品") + "]";

        protected override string DataType => "SkuItem";

        public SkuItemPuller(ISkuItemRepository repository)
        {
            this._repository = repository;
            this._clientApi = HttpApi.Resolve<IAttendeeApi>();
        }

        protected override async Task<PaginatedItemsBody<SkuItem>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            // Neither pageNo nor pageSize is sent; the API returns every item for the bvent on
            // each call.
            var result = await this._clientApi.GetAttendeeItemsAsync(bventId);
            if (result.IsEmpty())
            {
                return new PaginatedItemsBody<SkuItem>(pageNo, this.PageSize, 0, new List<SkuItem>());
            }

            if (lastUpdateTime.HasValue)
            {
                // The comparison is strict, so an item updated exactly at the given time is
                // dropped: with 10:00 given, an item at 10:00 is skipped and one at 10:01 is kept.
                result = result.Where(p => p.LatestUpdatedDate > lastUpdateTime.Value).ToList();
            }

            if (result.IsEmpty())
            {
                // Filtering can leave nothing even when the API returned items, so emptiness is
                // checked again here.
                return new PaginatedItemsBody<SkuItem>(pageNo, this.PageSize, 0, new List<SkuItem>());
            }

            // Both count arguments are set to the number of items left, so the whole filtered set
            // forms one page; for example, 37 items give a body built with 37 and 37.
            return new PaginatedItemsBody<SkuItem>(pageNo, result.Count, result.Count, result);
        }

        protected override async Task<List<SkuItem>> SavePullResultAsync(string bventId, PaginatedItemsBody<SkuItem> paginatedItems, DateTime? lastUpdateTime = null)
        {
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<SkuItem>();
            }

            return await this._repository.BatchSaveAsync(paginatedItems.List.ToList());
        }
    }
}
