/*
 * Declares the remote HTTP calls the client uses for check-in, scanning and delivery work. The
 * WebApiClient library turns each method into a request: it fills each {placeholder} in the route
 * from the parameter of the same name and serializes [JsonContent] parameters as the JSON body.
 * The methods follow three patterns. Immediate actions, such as check-in or item delivery, return
 * a result at once. Batch uploads of locally collected records answer with a bool. Diff-page pulls
 * take a page number, page size and last update ticks, so a caller can page through server changes
 * and merge them into local data.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.OpenApi;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// [JsonReturn] has responses read as JSON into the declared return types, and [ApiUriFilter]
    /// is applied to every request of this interface. Methods returning Task&lt;T&gt; are plain
    /// awaitables, while those returning ITask&lt;T&gt; use the library's task type, which can also
    /// be chained with its retry and handling extensions before awaiting. Only the three check-in
    /// calls set a timeout: 6000 ms for CheckinAsync and 10000 ms for the search and single
    /// check-in calls. In GetDiffCheckinRecordPageAsync no route placeholder names checkinPointId,
    /// so the library sends it as a query string value, and its default empty string is documented
    /// as meaning all check-in points.
    /// </summary>
    [ApiUriFilter]
    [JsonReturn]
    public interface IDeliveryProxyApi: IRemoteApi
    {
        #region 通用
        /// <summary>
        /// 通用签到
        /// </summary>
        /// <param name="scanRecord">查询单</param>
        [HttpPost("/api/MobileHttpAggregator/Checkin/Checkin")]
        [Timeout(6000)]
        Task<CheckinResViewModel> CheckinAsync([JsonContent ]SearchCheckinRequest scanRecord);
        #endregion

        #region 42-授权查询参展商联络人
        /// <summary>
        /// 42-授权查询参展商联络人
        /// </summary>
        /// <param name="request">分页及查询条件</param>
        [HttpPost("/api/MobileHttpAggregator/Checkin/SearchExhibitorMember")]
        [Timeout(10000)]
        Task<List<Attendee>> SearchExhibitorMemberAsync([JsonContent]SearchExhibitorMemberRequest request);
        #endregion

        #region 查询证件号码
        /// <summary>
        /// 查询证件号码
        /// </summary>
        /// <param name="scanRecord">查询单</param>
        [HttpPost("/api/MobileHttpAggregator/Checkin/SearchCheckin")]
        [Timeout(10000)]
        Task<SearchCheckinResult> SearchCheckinAsync([JsonContent]SearchCheckinRequest scanRecord);
        #endregion

        #region 单独签到
        /// <summary>
        /// 单独签到
        /// </summary>
        /// <param name="scanRecord">查询单</param>
        [HttpPost("/api/MobileHttpAggregator/Checkin/SingleCheckin")]
        [Timeout(10000)]
        Task< ResponseMessage.SingleCheckinResponse> SingleCheckinAsync([JsonContent]SingleCheckinRequest scanRecord);
        #endregion
        #region 4.4 批量更新扫描记录
        /// <summary>
        /// 4.4 批量更新扫描记录
        /// </summary>
        /// <param name="request">批量上传扫描记录的查询单</param>
        [HttpPost("/api/MobileHttpAggregator/Deliveries/BatchSaveOrUpdateScanRecord")]
        Task<bool> UploadScanRecordsAsync([JsonContent] BatchUploadScanRecordsRequest request);
        #endregion
        /// <summary>
        /// 7 批量记录扫描Log
        /// </summary>
        /// <param name="request">批量上传扫描记录的查询单</param>
        [HttpPost("/api/MobileHttpAggregator/Deliveries/BatchSaveScanLog")]
        Task<bool> UploadScanLogsAsync([JsonContent] BatchUploadScanLogRequest request);
        #region 4.5 分页拉取扫描Log
        /// <summary>
        /// 4.5 分页拉取扫描Log
        /// </summary>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页数量，保持和客户端一致</param>
        /// <param name="latestUpdateTimeTicks">客户端最近一次扫描Log更新时间</param>
        [HttpGet("/Api/MobileHttpAggregator/Deliveries/GetScanLogDiffPage/{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}")]
        ITask<PaginatedItemsBody<ScanLog>> GetScanLogDiffPageAsync(string bventId, int pageNo, int pageSize, long? latestUpdateTimeTicks = null);
        #endregion

        #region 6-分批拉取会场所有签到记录
        /// <summary>
        /// 6-提交参会人在此会场的签到记录
        /// </summary> 
        [HttpPost("/api/MobileHttpAggregator/Deliveries/BatchSaveOrUpdateCheckInRecord")]
        Task<bool> UploadCheckinRecordsAsync([JsonContent]BatchUploadCheckinRecordsRequest request);

        /// <summary>
        /// 6-分批拉取会场所有签到记录-根据上次更新时间
        /// </summary> 
        /// <param name="bventId">会场id</param>
        /// <param name="pageNo">页码 从1开始</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="checkinPointId">签到点id,空字符串表示全部签到点</param>
        /// <param name="latestUpdateTimeTicks">上次更新时间</param>
        [HttpGet("/Api/MobileHttpAggregator/CheckinRecords/GetDiffPage/{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}")]
        ITask<PaginatedItemsBody< CheckinRecord>> GetDiffCheckinRecordPageAsync(string bventId, int pageNo,int pageSize, string checkinPointId="", long? latestUpdateTimeTicks =null);
        #endregion

        #region 拉取单个会场的单个参会人名下的Sku的状态
        /// <summary>
        /// 拉取单个会场的单个参会人名下的Sku的状态
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="attendeeId">参会人Id</param>
        [HttpGet("/api/MobileHttpAggregator/Deliveries/{bventId}/GetAttendeeSkuItems/{attendeeId}")]
        ITask<List<AttendeeSkuItemModel>> GetAttendeeSkuItemsAsync(string bventId, string attendeeId);


        #endregion

        #region 发放礼品
        /// <summary>
        /// 发放礼品
        /// </summary>
        /// <param name="command">发放命令对象</param>
        [HttpPost("/api/MobileHttpAggregator/Deliveries/DeliveryAttendeeItems")]
        ITask<DeliveryRecord> DeliveryAttendeeItemsAsync([JsonContent]DeliveryAttendeeItemsCommand command);
        #endregion



        /// <summary>
        /// 查询某个参会人已经发放的物料记录
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="attendeeId">参会人Id</param>
        [HttpGet("/api/MobileHttpAggregator/Deliveries/{bventId}/DeliveryRecords/{attendeeId}")]
        ITask<List<DeliveryRecord>> GetDeliveryRecordsAsync(string bventId, string attendeeId);



        /// <summary>
        /// 搜索发放记录
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="query">查询条件</param>
        [HttpPost("/api/MobileHttpAggregator/Deliveries/{bventId}/SearchDeliveryRecords/{pageNo}/{pageSize}")]
        ITask<PaginatedItemsBody<DeliveryRecord>> SearchDeliveryRecordsAsync(string bventId, int pageNo, int pageSize, [JsonContent]DeliveryRecordQuery query);

        #region 拉取新增或修改的签到点组
        /// <summary>
        /// 拉取新增或修改的签到点组
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="latestUpdateTimeTicks">客户端最近一次更新时间</param>
        [HttpGet("/Api/MobileHttpAggregator/CheckinPoints/GetCheckinPointGroupDiffPage/{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}")]
        ITask<PaginatedItemsBody<CheckinPointGroup>> GetCheckinPointGroupDiffPageAsync(string bventId, int pageNo, int pageSize, long? latestUpdateTimeTicks = null);
        #endregion

        #region 拉取新增或修改的测量记录
        /// <summary>
        /// 拉取新增或修改的测量记录
        /// </summary>
        /// <param name="bventId">会场Id</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="updateTimeTicks">客户端最近一次更新时间</param>
        [HttpGet("/Api/MobileHttpAggregator/Deliveries/GetTemperatureMeasurementRecordDiffPage/{bventId}/{pageNo}/{pageSize}/{updateTimeTicks}")]
        ITask<PaginatedItemsBody<TemperatureMeasurementRecord>> GetTemperatureMeasurementRecordDiffPageAsync(string bventId, int pageNo, int pageSize, long? updateTimeTicks = null);
        #endregion


        #region 离线扫描记录
        /// <summary>
        /// Pulls one page of offline scan record groups changed since latestUpdateTimeTicks, using
        /// the same page number, page size and ticks pattern as the other diff pulls. Unlike those,
        /// the ticks argument has no default here, so every caller must pass it, even when the
        /// value is null.
        /// </summary>
        [HttpGet("/Api/MobileHttpAggregator/Deliveries/GetOffLineScanRecordGroupDiffPage/{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}")]
        Task<PaginatedItemsBody<OffLineScanRecordGroup>> GetOffLineScanRecordGroupDiffPageAsync(string bventId, int pageNo, int pageSize, long? latestUpdateTimeTicks);

        /// <summary>
        /// Puts bventId into the route and sends the chosen offline group ids as the JSON body. The
        /// single bool result answers for the whole request, not for each group separately.
        /// </summary>
        [HttpPost("/Api/MobileHttpAggregator/Deliveries/CheckInByOfflineGroup/{bventId}")]
        Task<bool> CheckInByOfflineGroupAsync(string bventId, [JsonContent]CheckInByOfflineGroupRequest groupIds);
        #endregion

        #region 散客微信卡使用后在线同步到会议助手
        /// <summary>
        /// Unlike every other route here, this one is a complete absolute address rather than a
        /// server-relative path. The PushCheckinRecordRequest is sent as the JSON body, and the
        /// response is returned as an untyped object for the caller to inspect.
        /// </summary>
        [HttpPost("https://www.exhibition-partner.example/exhibition-api/mini/pdmyexhibition/gate-checkin")]
        Task<object> PushCheckinRecored([JsonContent]PushCheckinRecordRequest request);
        #endregion

    }
}
