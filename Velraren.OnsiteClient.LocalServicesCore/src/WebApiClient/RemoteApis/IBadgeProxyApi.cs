using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// 证件代理接口
    /// </summary>
    [ApiUriFilter]
    public interface IBadgeProxyApi : IRemoteApi, IHttpApi
    {
        #region 打印配置

        /// <summary>
        /// 分页获取证件模板数据
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [HttpGet("/Api/MobileHttpAggregator/Badge/GetBadgeTemplateDetailDiffPage/{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}")]
        ITask<PaginatedItemsBody<BadgeTemplate>> GetBadgeTemplateDiffPageAsync(string bventId, int pageNo, int pageSize,long? latestUpdateTimeTicks = null);

        /// <summary>
        /// 删除证件信息
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        [HttpGet("/api/MobileHttpAggregator/Badge/DeleteBadgeTemplate")]
        Task<bool> DeleteBadgeTemplateAsync(string templateId);

        /// <summary>
        /// 修改证件模板
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Badge/SaveOrUpdateBadgeTemplate")]
        Task<bool> SaveOrUpdateBadgeTemplateAsync([JsonContent] BadgeTemplate request);

        /// <summary>
        /// 批量修改证件模板是否发送二维码
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Badge/UpdateBadgeTemplateIsPersonCode")]
        Task<bool> UpdateBadgeTemplateIsPersonCodeAsync([JsonContent] UpdateBadgeTemplateIsPersonCodeRequest request);

        #endregion

    }
}
