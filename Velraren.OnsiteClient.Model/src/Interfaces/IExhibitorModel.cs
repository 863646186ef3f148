using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IExhibitorModel : IModelBase<Exhibitor>
    {
        Task<bool> FullRefreshAsync();

        /// <summary>
        /// 更新记忆
        /// </summary>
        /// <returns></returns>
        Task<bool>RefreshAttendeeMemoryAsync();

        /// <summary>
        /// 返回与会者是否是在线签到
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns>true:在线；false离线</returns>
        Task<bool> GetAttendeeOnlineAsync(string attendeeId);

        Task<Exhibitor> GetExhibitorByIdAsync(string bventId,string organiztionId);

        /// <summary>
        /// 分页获取参展企业
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<Exhibitor>> GetPaginatedOrganizationsAsync(int pageNo, int pageSize, AttendeeConditionGroup condition);
        
        /// <summary>
        /// 取消签到者
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<bool> CancelCheckinAsync(CancelOrganizationCheckinRquest request);

        Task<bool> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs, bool isOnline = false);

        /// <summary>
        /// 保存打印状态
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <param name="attendeeId"></param>
        /// <param name="remark"></param>
        /// <param name="printCount"></param>
        Task<bool> SaveAttendeePrintCountAsync(string mainBventId, string attendeeId, string remark, int? printCount);

        /// <summary>
        /// 获取当前展会下有效的门票类SKU
        /// </summary>
        /// <returns></returns>
        Task<List<SkuItem>> GetBventTicketsAsync();

        /// <summary>
        /// 获取当前展会下有效的议程类SKU
        /// </summary>
        /// <returns></returns>
        Task<List<SkuItem>> GetBventAgendasAsync();

        Task<List<Attendee>> SearchExhibitorMemberAsync(string bventId, string organizationId);

        /// <summary>
        /// 服务器查找
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="name"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<Attendee>> GetAttendeesByNameAsync(string bventId, string name, int pageNo, int pageSize, string attendeeStatus = null);

        /// <summary>
        /// 服务器查找
        /// </summary>
        /// <param name="rfidCode"></param>
        /// <param name="bventId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<Attendee>> GetAttendeesByRfidCodeAsync(string rfidCode, string bventId, int pageNo, int pageSize);

        /// <summary>
        /// 优先本地再服务器加载订单列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<Dictionary<string, List<OrderInfo>>> GetOrderListAsync(string bventId, string attendeeId);

        /// <summary>
        /// 优先本地再服务器加载待处理订单列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<Dictionary<string, List<OrderInfo>>> GetUnPaidOrderListAsync(string bventId, string attendeeId);

        /// <summary>
        /// 将线索客户订单转化为线下现场缴费完成的订单，通过缓存传递结果
        /// </summary>
        /// <param name="attendeeId">提交的与会者ID</param>
        /// <param name="orderIds"></param>
        /// <param name="checkinPoint"></param>
        /// <returns></returns>
        Task<bool> BatchChangeOrderToOfflinePayAsync(string attendeeId, string reqAttendeeId, string[] orderIds, CheckinPoint checkinPoint);

        /// <summary>
        /// 保存短信群发参数后获取ID
        /// </summary>
        /// <param name="attendeeIds"></param>
        /// <returns></returns>
        Task<string> SaveSmsSendParamAsync(List<string> attendeeIds);

        /// <summary>
        /// 保存添加的与会者
        /// </summary>
        /// <param name="json"></param>
        /// <param name="isOnline"></param>
        /// <returns></returns>
        Task<Attendee> AddAttendeeAsync(string json, bool isOnline);

        /// <summary>
        /// 查询采购意向、codes可以为多个采购意向集合
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes);

        Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync();
        UploadAvatarResponse GetFileInfo(string id);
        Task<string> GetPurchaseIntentionFriendlyPath(object value, string itemSeprater = ">", string intentionsSeprater = " | ");
        Task<string> QuickyCreateAttendeeAsync(Attendee attendee);

        Task<bool> BatchCreateCertificateRecordAsync(List<CertificateRecord> records);
        Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string keyWords);
        Task<bool> IsSignedInOnlineAysnc(string bventId, string organiztionId);
        Task<CertificateReceiveRecord> GetBadgeCollectedInfoAsync(string certificateId);
    }
}
