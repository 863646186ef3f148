/*
 * Declares the calls for big-screen style templates in a venue. A caller can pull changed
 * templates page by page since the last update ticks, create or update one template by posting it
 * as JSON, or delete one by id. bventId fills the placeholder in each route, and the create or
 * update call returns a ScreenStyleTemplate from the server.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// The delete call uses an HTTP GET with the template id in the route rather than a DELETE
    /// request, and it answers with a bool.
    /// </summary>
    [ApiUriFilter]
    public  interface IExternalScreenProxyApi: IRemoteApi
    {
        #region 5.1 分页拉取的大屏幕样式模板
        /// <summary>
        /// 5.1 分页拉取的大屏幕样式模板
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="updateTimeTicks">客户端最近一次更新时间</param>
        [HttpGet("/api/MobileHttpAggregator/ExternalScreen/{bventId}/GetDetailDiffPage/{pageNo}/{pageSize}/{updateTimeTicks}")]
        ITask<PaginatedItemsBody<ScreenStyleTemplate>> GetDetailDiffPageAsync(string bventId, int pageNo, int pageSize, long? updateTimeTicks = null);
        #endregion

        #region 5.2 新增或修改的大屏幕样式模板
        /// <summary>
        /// 5.2 新增或修改的大屏幕样式模板
        /// </summary>
        /// <param name="template">样式模板对象</param>
        [HttpPost("/api/MobileHttpAggregator/ExternalScreen/{bventId}/CreateOrUpdate")]
        ITask<ScreenStyleTemplate> CreateOrUpdateScreenTemplateAsync(string bventId, [JsonContent]ScreenStyleTemplate template);

        #endregion

        #region 5.3 删除大屏幕样式模板
        /// <summary>
        /// 5.3 删除大屏幕样式模板
        /// </summary>
        /// <param name="templateId">样式模板Id</param>
        [HttpGet("/api/MobileHttpAggregator/ExternalScreen/{bventId}/Delete/{templateId}")]
        ITask<bool> DeleteScreenTemplateAsync(string bventId, string templateId);
        #endregion


    }
}
