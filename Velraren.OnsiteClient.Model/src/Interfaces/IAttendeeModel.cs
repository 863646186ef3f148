/*
 * Declares the attendee operations that the client layer depends on. These cover refreshing local
 * data, finding attendees online or locally by id, name or RFID code, and paging them through a
 * condition group. They also cover recording edits, check-in cancellation and print counts, and
 * handling orders, avatars, purchase intentions and attendee creation. Most lookups take an event
 * id next to the attendee id, so callers supply the event scope on each call. Every member except
 * GetFileInfo returns a Task.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IAttendeeModel : IModelBase<Attendee>
    {
        /// <summary>
        /// 完善同步数据
        /// </summary>
        /// <returns></returns>
        Task<bool> FullRefreshAsync();

        /// <summary>
        /// 刷新与会者信息到内存
        /// </summary>
        /// <returns></returns>
        Task<bool> RefreshAttendeeMemoryAsync();

        /// <summary>
        /// 远程获取与会者信息包括分类信息
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<Attendee> GetAttendeeOnlineAsync(string bventId, string attendeeId);

        /// <summary>
        /// 直接从本地获取与会者信息
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<Attendee> GetAttendeeByIdAsync(string bventId, string attendeeId);
        /// <summary>
        /// 获取参会人所属公司的信息
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<Exhibitor> GetAttendeeExhibitorAsync(string bventId, string attendeeOrganizationId);

        /// <summary>
        /// Two overloads page attendees filtered by a condition group: this one takes only the
        /// sub-event id, and the next one also takes the main event id.
        /// </summary>
        Task<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesAsync(int pageNo, int pageSize, string subBventId, AttendeeConditionGroup condition);

        Task<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesAsync(int pageNo, int pageSize, string mainBventId, string subBventId, AttendeeConditionGroup condition);

        Task<bool> CancelCheckinAsync(CancelCheckinRquest request);

        /// <summary>
        /// isOnline is optional and passes false when the caller leaves it out.
        /// </summary>
        Task<bool> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs, bool isOnline = false);

        /// <summary>
        /// printCount is nullable, so a call may carry a remark with no count value.
        /// </summary>
        Task<bool> SaveAttendeePrintCountAsync(string mainBventId, string attendeeId, string remark, int? printCount);

        Task<List<SkuItem>> GetBventTicketsAsync();
        Task<List<SkuItem>> GetBventAgendasAsync();

        Task<string> UploadAvatarAsync(UploadAvatarRequest requst);

        /// <summary>
        /// attendeeStatus is optional and defaults to null, while pageNo and pageSize page the name
        /// matches.
        /// </summary>
        Task<PaginatedItemsBody<Attendee>> GetAttendeesByNameAsync(string bventId, string name, int pageNo, int pageSize, string attendeeStatus=null);

        /// <summary>
        /// Unlike the other lookups here, the RFID code comes before the event id, so check the
        /// argument order when calling.
        /// </summary>
        Task<Attendee> GetAttendeesByRfidCodeAsync(string rfidCode, string bventId);

        /// <summary>
        /// Orders come back grouped in a dictionary keyed by string, and GetUnPaidOrderListAsync
        /// below returns the same shape.
        /// </summary>
        Task<Dictionary<string, List<OrderInfo>>> GetOrderListAsync(string bventId,string attendeeId);

        Task<Dictionary<string, List<OrderInfo>>> GetUnPaidOrderListAsync(string bventId, string attendeeId);

        Task<bool> BatchChangeOrderToOfflinePayAsync(string attendeeId,string reqAttendeeId,string[] orderIds,Entity.Aggregates.CheckinPointAggregate.CheckinPoint checkinPoint);

        Task<string> SaveSmsSendParamAsync(List<string> attendeeIds);
        Task<Attendee> AddAttendeeAsync(string json, bool isOnline);

        Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes);

        Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync();

        UploadAvatarResponse GetFileInfo(string id);

        /// <summary>
        /// The two separators default to "&gt;" and " | ", and a caller can override either one per
        /// call.
        /// </summary>
        Task<string> GetPurchaseIntentionFriendlyPath(object value, string itemSeprater = ">", string intentionsSeprater = " | ");

        Task<Attendee> QuickyCreateAttendeeAsync(Attendee attendee);
        
        Task<Attendee> CreateAttendeeAsync(Attendee attendee);

        Task<FsEntity> GetWeixinCardQrCodeImageUrlAsync(string bventId, string attendeeId);

        Task<bool> CancelCollectCertificateAsync(string bventId, string attendeeId);
    }
}
