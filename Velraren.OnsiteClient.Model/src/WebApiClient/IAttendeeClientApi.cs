using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// 与会者本地接口
    /// </summary>
    public interface IAttendeeClientApi : ILocalClientApi
    {
        /// <summary>
        /// 刷新本活动所有数据
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/attendee/FullRefresh")]
        ITask<bool> FullRefreshAsync();

        /// <summary>
        /// 刷新本活动内存中与会者数据
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/attendee/RefreshAttendeeMemory")]
        ITask<bool> RefreshAttendeeMemoryAsync();

        /// <summary>
        /// 与会者详情
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/Detail/{attendeeId}")]
        ITask<Attendee> GetAttendeeByIdAsync(string bventId, string attendeeId);

        /// <summary>
        /// 获取与会者信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="rfidCode"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetDetailByRfidCode/{rfidCode}")]
        ITask<Attendee> GetDetailByRfidCodeAsync(string bventId, string rfidCode);

        /// <summary>
        /// 获取与会者参展公司
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeOrganizationId"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/AttendeeExhibitor/{attendeeOrganizationId}")]
        ITask<Exhibitor> GetAttendeeExhibitorAsync(string bventId, string attendeeOrganizationId);

        /// <summary>
        /// 获取AttendeeOnline信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetAttendeeOnline/{attendeeId}")]
        ITask<Attendee> GetAttendeeOnlineAsync(string bventId, string attendeeId);

        /// <summary>
        /// 根据查询条件，获取与会者列表数据（分页）
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="bventId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/GetPaginatedAttendees")]
        ITask<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesAsync([PathQuery] int pageNo, [PathQuery] int pageSize, [PathQuery] string bventId, [JsonContent] AttendeeConditionGroup condition);

        /// <summary>
        /// 根据查询条件，获取与会者列表数据（分页）
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="mainBventId"></param>
        /// <param name="bventId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/GetPaginatedAttendeesByMainBventid")]
        ITask<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesByMainBventidAsync([PathQuery] int pageNo, [PathQuery] int pageSize, [PathQuery] string mainBventId, [PathQuery] string bventId, [JsonContent] AttendeeConditionGroup condition);

        /// <summary>
        /// 批量获取与会者的签到时间
        /// </summary>
        /// <param name="attendeeIds"></param>
        /// <returns></returns>
        [HttpPost("/api/delivery/GetAttendeeCheckinTime")]
        ITask<List<AttendeeCheckinTime>> GetAttendeeCheckinTimeAsync([JsonContent] List<string> attendeeIds);

        /// <summary>
        /// 取消签到
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/CancelCheckin")]
        ITask<bool> CancelCheckinAsync([JsonContent] CancelCheckinRquest request);

        /// <summary>
        /// 保存修改
        /// </summary>
        /// <param name="modifyLogs"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/SaveModify")]
        ITask<bool> SaveModifyAsync([JsonContent] List<AttendeeModifyLog> modifyLogs);

        /// <summary>
        /// 保存修改
        /// </summary>
        /// <param name="modifyLogs"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/SaveModifyOnline")]
        ITask<bool> SaveModifyOnlineAsync([JsonContent] List<AttendeeModifyLog> modifyLogs);

        /// <summary>
        /// 根据活动Id获取门票项目列表
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetBventTickets")]
        [JsonReturn]
        Task<List<SkuItem>> GetBventTicketsAsync();

        /// <summary>
        /// 根据活动Id获取议程项目列表
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetBventAgendas")]
        [JsonReturn]
        Task<List<SkuItem>> GetBventAgendasAsync();

        /// <summary>
        /// 上传base64文件
        /// </summary>
        /// <param name="requst"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/UploadBase64File")]
        ITask<UploadAvatarResponse> UploadBase64FileAsync([JsonContent] UploadAvatarRequest requst);

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="requst"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/UploadAvatar")]
        [JsonReturn]
        ITask<string> UploadAvatarAsync([JsonContent] UploadAvatarRequest requst);

        /// <summary>
        /// 根据id获取属性条件
        /// </summary>
        /// <param name="conditionId"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetAttendeeCondition/{conditionId}")]
        Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId);

        /// <summary>
        /// 保存属性条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/SaveAttendeeCondition")]
        [JsonReturn]
        Task<string> SaveAttendeeConditionAsync([JsonContent] AttendeeCondition condition);

        /// <summary>
        /// 搜索属性来自子条件
        /// </summary>
        /// <param name="conditionIds"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/SearchAttendeeTypeConditions")]
        [JsonReturn]
        Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions([JsonContent] List<string> conditionIds);

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetOrderList")]
        [JsonReturn]
        Task<List<OrderInfo>> GetOrderListAsync(string bventId, string attendeeId);

        /// <summary>
        /// 批量修改订单为线下支付
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/attendee/BatchChangeOrderToOfflinePay")]
        Task<bool> BatchChangeOrderToOfflinePayAsync([PathQuery] string attendeeId, [JsonContent] BatchChangeOrderToOfflinePayQuery request);

        /// <summary>
        /// 保存短信发送参数
        /// </summary>
        /// <param name="attendeeIds"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/SaveSmsSendParam")]
        ITask<string> SaveSmsSendParamAsync([JsonContent] List<string> attendeeIds);

        /// <summary>
        /// 添加与会者（后台录入）
        /// </summary>
        /// <param name="json"></param>
        /// <param name="isOnline"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/AddAttendee")]
        ITask<Attendee> AddAttendeeAsync([JsonContent] string json, [PathQuery] bool isOnline);

        /// <summary>
        /// 添加与会者（后台录入）
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/CreateAttendee")]
        ITask<Attendee> CreateAttendeeAsync([JsonContent] Attendee attendee);

        /// <summary>
        /// 获取采购意向
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/GetPurchaseIntentions")]
        ITask<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync([JsonContent] IEnumerable<string> codes);

        /// <summary>
        /// 获取采购意向列表
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetPurchaseIntentionList")]
        ITask<List<PurchaseIntention>> GetPurchaseIntentionListAsync();

        /// <summary>
        /// 获取文件信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetFileInfo/{id}")]
        ITask<UploadAvatarResponse> GetFileInfoAsync(string id);

        /// <summary>
        /// 快速创建与会者
        /// </summary>
        /// <param name="attendee"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/QuickyCreateAttendee")]
        ITask<Attendee> QuickyCreateAttendeeAsync([JsonContent] Entity.Aggregates.AttendeeAggregate.Attendee attendee);

        /// <summary>
        /// 获取线下与会者信息
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/GetPaginatedOfflineAttendees")]
        ITask<PaginatedItemsBody<OffLineAttendee>> GetPaginatedOfflineAttendeesAsync([PathQuery] int pageNo, [PathQuery] int pageSize, [PathQuery] string bventId, [JsonContent] QueryOfflineAttendeeRequest request);


        /// <summary>
        /// 创建线下与会者
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/GenerateRuleCode")]
        ITask<bool> GenerateRuleCodeAsync(string bventId, [JsonContent] CreateOfflineAttendeeRequest request);

        /// <summary>
        /// 重新生成微信卡包二维码
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        [HttpGet("/api/attendee/GetWeixinCardQrCodeImageUrl/{attendeeId}")]
        Task<FsEntity> GetWeixinCardQrCodeImageUrlAsync(string bventId, string attendeeId);

        /// <summary>
        /// 取消将领取证书标记
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        [HttpPost("/api/attendee/CancelCollectCertificate/{attendeeId}")]
        ITask<bool> CancelCollectCertificateAsync(string bventId, string attendeeId);
    }
}
