using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.AttendeeRequest;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.OpenApi;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// 参会人员
    /// </summary>
    [TraceFilter(OutputTarget = OutputTarget.Console)]
    [JsonReturn]
    [ApiUriFilter]
    public interface IAttendeeApi : IRemoteApi, IHttpApi
    {
        #region 查询或搜索参会者

        /// <summary>
        /// 查询参会者详细信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Attendee/GetAttendeeById")]
        ITask<Attendee> GetAttendeeByIdAsync([JsonContent] GetAttendeeByIdRequest request);

        /// <summary>
        /// 根据RFID码查询参会详细信息
        /// </summary>
        /// <param name="attendeeRequest"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Attendee/GetAttendeeByRfidCode")]
        Task<Attendee> GetDetailByRfidCodeAsync([JsonContent] GetAttendeeByRfidCodeRequest attendeeRequest);

        #endregion

        #region 取消签到

        /// <summary>
        /// 取消签到
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Checkin/CancelCheckin")]
        ITask<bool> CancelCheckinAsync([JsonContent] CancelCheckinRquest request);

        /// <summary>
        /// 取消展商签到
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Checkin/CancelOrganizationCheckin")]
        ITask<bool> CancelOrganizationCheckinAsync([JsonContent] CancelOrganizationCheckinRquest request);

        #endregion

        #region 查询条件

        /// <summary>
        /// 根据conditionId查询筛选条件
        /// </summary>
        /// <param name="conditionId"></param>
        /// <returns></returns>
        [HttpGet("/api/MobileHttpAggregator/Attendee/GetAttendeeConditionAsync/{conditionId}")]
        Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId);

        /// <summary>
        /// 保存筛选条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Attendee/SaveAttendeeConditionAsync")]
        Task<string> SaveAttendeeConditionAsync([JsonContent] AttendeeCondition condition);

        #endregion

        #region 修改参会者和展商

        /// <summary>
        /// 批量上传参会者修改记录
        /// </summary>
        /// <param name="query"></param> 
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Attendee/BatchUpdateAttendees")]
        ITask<BizResult<string>> UploadAttendeeModifyLogsAsync([JsonContent] BatchUploadAttendeeModifyLogsRequest query);

        /// <summary>
        /// 批量上传展商联系人修改记录
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Attendee/BatchUpdateExhibitorMembers")]
        ITask<BizResult<List<UpdateExhibitorMemberResponse>>> UploadExhibitorMemberModifyLogsAsync([JsonContent] BatchUploadAttendeeModifyLogsRequest query);

        /// <summary>
        /// 批量上传展商修改记录
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Attendee/BatchUpdateExhibitor")]
        ITask<BizResult<List<UpdateExhibitorMemberResponse>>> UploadExhibitorModifyLogsAsync([JsonContent] BatchUploadOrganizationModifyLogsRequest query);
        #endregion 

        #region 自定义字段

        /// <summary>
        /// 查询自定义字段列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/api/MobileHttpAggregator/Attendee/GetAttendeeItems/{bventId}")]
        ITask<List<SkuItem>> GetAttendeeItemsAsync(string bventId);

        #endregion

        #region 意向购票

        /// <summary>
        /// 获取工作台意向购票情况
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="updateTimeTicks"></param>
        /// <returns></returns>
        [HttpGet("/api/MobileHttpAggregator/Attendee/GetPurchaseIntentionsDiffPage/{bventId}/{pageNo}/{pageSize}/{updateTimeTicks}")]
        ITask<PaginatedItemsBody<PurchaseIntention>> GetDiffPagePurchaseIntentionsAsync(string bventId, int pageNo, int pageSize, long? updateTimeTicks = null);

        #endregion

        #region 头像

        /// <summary>
        /// 上传头像
        /// </summary>
        /// <param name="requst"></param>
        /// <returns></returns>
        [HttpPost("/api/ClientAggregator/bventPage/uploadBase64File")]
        ITask<UploadAvatarResponse> UploadAvatarAsync([JsonContent]UploadAvatarRequest requst);

        #endregion

        #region 现场收费

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/WebAggregator/Registration/Admin/Order/GetOrders")]
        ITask<GetOrderListResponse> GetOrderListAsync([JsonContent]GetOrderListQuery requst);

        /// <summary>
        /// 现场收费
        /// </summary>
        /// <param name="requst"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/Registration/Admin/Order/BatchChangeOrderToOfflinePay")]
        ITask<BizResult<bool>> BatchChangeOrderToOfflinePayAsync([JsonContent]BatchChangeOrderToOfflinePayQuery requst);

        #endregion

        #region 快捷登记

        /// <summary>
        /// 保存设置短信发送参数
        /// </summary>
        /// <param name="attendeeIds"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/Attendee/SaveSmsSendParam")]
        ITask<string> SaveSmsSendParamAsync([JsonContent]List<string> attendeeIds);

        /// <summary>
        /// 现场登记添加参会者
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/Attendee/AddAttendeesByOnsite")]
        ITask<BizResult<List<AddAttendeesResponse>>> AddAttendeesAsync([JsonContent]AddAttendeesRequest request);

        #endregion

        #region openApi

        /// <summary>
        /// 创建参会人
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/WebAggregator/Registration/Attendees/Create")]
        ITask<CreateAttendeeResponse> CreateAttendeesAsync([JsonContent]CreateAttendeeRequest request);

        /// <summary>
        /// 根据Id获取资源文件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet("/Api/MobileHttpAggregator/ResourceManagement/GetFileInfo/{id}")]
        ITask<UploadAvatarResponse> GetFileInfoAsync(string id);

        /// <summary>
        /// 根据展位商Id查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/Openplatform/Other/GetCompany")]
        ITask<GetCompanyResponse> OpenplatformGetCompany([JsonContent]GetCompanyRequest request);

        #endregion

        #region 查询统计特定展商相关接口

        /// <summary>
        /// 快捷创建参会人员
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendee"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/Attendee/QuickyCreateAttendee/{bventId}")]
        ITask<AddAttendeesResponse> QuickyCreateAttendeeAsync(string bventId,[JsonContent]Attendee attendee);

        /// <summary>
        /// 小轻会创建ATT
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/lightevent/attendee/create")]
        ITask<bool> QuickyCreateLightAttendeeAsync([JsonContent]LightEventQuickCreateAttendeeRequest request);
        #endregion
    }
}
