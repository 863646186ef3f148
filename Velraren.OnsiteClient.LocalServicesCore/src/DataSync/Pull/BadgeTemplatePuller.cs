/*
 * Pulls the badge templates changed since a given time, page by page, and saves them through the
 * badge repository. It then renders a cover image for each pulled template that is not marked
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    public class BadgeTemplatePuller : AbstractDataPuller<BadgeTemplate>
    {
        private readonly IBadgeRepository _repository;
        private readonly IBadgeProxyApi _proxyApi;

        protected override string DataTypeDescrption => "[" + ResourceVisitor.GetString("SyncDataView_Lable_Data_BadgeTemp", "胸卡模板") + "]";

        protected override string DataType => "BadgeTemplate";

        public BadgeTemplatePuller(IBadgeRepository repository)
        {
            this._repository = repository;

            this._proxyApi = HttpApi.Resolve<IBadgeProxyApi>();
        }

        protected override async Task<PaginatedItemsBody<BadgeTemplate>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime)
        {
            // The update time is sent as DateTime.Ticks, the count of 100-nanosecond intervals
            // since 0001-01-01; when no time is given, null is sent.
            long? updateTime = null;
            if (lastUpdateTime != null)
            {
                updateTime = lastUpdateTime.Value.Ticks;
            }

            return await this._proxyApi.GetBadgeTemplateDiffPageAsync(bventId, pageNo, pageSize, updateTime);
        }

        protected override async Task<List<BadgeTemplate>> SavePullResultAsync(string bventId, PaginatedItemsBody<BadgeTemplate> paginatedItems, DateTime? lastUpdateTime = null)
        {
            if (paginatedItems == null || paginatedItems.List == null || paginatedItems.List.Count == 0)
            {
                return new List<BadgeTemplate>();
            }

            // Templates are saved before any cover is generated, so a failed save raises before
            // any image work starts.
            var savedResult = await this._repository.BatchSaveBadgeTemplatesAsync(paginatedItems.List.ToList());

            // Covers are built from the pulled templates, skipping deleted ones; the list returned
            // is the repository's result, not these templates.
            foreach (var template in paginatedItems.List.Where(p => !p.IsDeleted))
            {
                // 生成胸卡封面图片
                BadgeTemplateCoverGenerator.DefaultGenerator.GenerateCoverImage(template);
            }

            return savedResult;
        }
    }
}
