/*
 * Declares the calls that sync print records. A caller can upload batches of locally made print
 * record details and print tasks, pull print record details changed since the last update ticks
 * one page at a time, or fetch a single detail by its certification code. Each upload answers with
 * one bool for the whole batch, so a caller only learns whether the batch as a whole succeeded.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// Like the other diff pulls, GetDiffPrintRecordPageAsync takes a nullable ticks value that
    /// defaults to null and places it in the route together with bventId, pageNo and pageSize.
    /// </summary>
    [ApiUriFilter]
    public interface IPrintProxyApi: IRemoteApi
    {
        #region 4.6 批量创建打印记录
        /// <summary>
        /// 4.6 批量创建打印记录
        /// </summary>
        /// <param name="request">批量打印请求</param>
        [HttpPost("/api/MobileHttpAggregator/Print/BatchSaveOrUpdatePrintRecordDetail")]
        Task<bool> UploadPrintRecordsAsync([JsonContent] BatchUploadPrintRecordsRequest request);
        /// <summary>
        /// 4.6 批量补充打印任务
        /// </summary>
        [HttpPost("/api/MobileHttpAggregator/Print/BatchUploadPrintTasks")]
        Task<bool> UploadPrintTasksAsync([JsonContent] BatchUploadPrintTasksRequest request);
        #endregion
        #region 4.7 分页拉取打印记录
        /// <summary>
        /// 4.7 分页拉取打印记录
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="latestUpdateTimeTicks">客户端最近一次更新时间</param>
        [HttpGet("/Api/MobileHttpAggregator/Print/GetDiffDetailPage/{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}")]
        ITask<PaginatedItemsBody< PrintRecordDetail>> GetDiffPrintRecordPageAsync(string bventId, int pageNo, int pageSize, long? latestUpdateTimeTicks = null);
        #endregion
        #region 根据打印码拉取打印记录
        /// <summary>
        /// 根据打印码拉取打印记录
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="certificationCode">打印码</param>
        [HttpGet("/Api/MobileHttpAggregator/Print/GetPrintRecordDetialByCertificationNo/{bventId}/{certificationCode}")]
        ITask<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string bventId, string certificationCode);
        #endregion

    }
}
