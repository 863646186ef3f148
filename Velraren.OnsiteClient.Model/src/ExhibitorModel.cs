/*
 * Handles exhibitor (organization) operations for the onsite client by forwarding each call to a
 * remote HTTP API proxy, and attendee operations to an embedded AttendeeModel. Each exhibitor
 * method resolves the IExhibitorClientApi proxy through HttpApi.Resolve on every call and awaits
 * it, and nothing is cached here. Three lookups turn WebApiClient transport and status failures
 * into an AppException: exhibitor by id, online sign-in state and paginated organizations. The
 * remaining calls let any exception reach the caller unchanged. The attendee region shares a
 * single AttendeeModel instance and mostly returns its tasks directly.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    /// <summary>
    /// Exhibitor-facing model. The generic base binds it to the Exhibitor aggregate, and
    /// IExhibitorModel is the contract callers program against.
    /// </summary>
    public class ExhibitorModel : AbstractModelBase<Entity.Aggregates.ExhibitorAggregate.Exhibitor>, IExhibitorModel
    {
        public async Task<bool> CancelCheckinAsync(Entity.Aggregates.DeliveryAggregate.CancelOrganizationCheckinRquest request)
        {
            // The proxy is resolved fresh on each call rather than held in a field. There is no
            // try/catch here, so an HttpApiException or HttpStatusFailureException reaches the
            // caller as-is instead of as an AppException.
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.CancelCheckinAsync(request).ConfigureAwait(false);
        }

        /// <summary>
        /// 获取展商信息
        /// </summary>
        public async Task<Entity.Aggregates.ExhibitorAggregate.Exhibitor> GetExhibitorByIdAsync(string bventId, string organiztionId)
        {
            try
            {
                var api = HttpApi.Resolve<IExhibitorClientApi>();
                // Unlike the other calls, this await has no ConfigureAwait(false). The
                // continuation therefore resumes on the captured synchronization context when one
                // exists.
                return await api.GetExhibitorByIdAsync(bventId, organiztionId);
            }
            catch (Exception ex)
            {
                // Only these two WebApiClient exception types are converted. The new AppException
                // carries the fixed network-error message and keeps the original exception as
                // InnerException, so transport details stay available for logging.
                if (ex is HttpApiException
                    || ex is HttpStatusFailureException)
                {
                    throw new AppException("网络异常", ex);
                }
                // A bare throw rethrows every other exception type with its original stack trace
                // intact, leaving callers to handle those failures themselves.
                throw;
            }
        }

        public async Task<bool> IsSignedInOnlineAysnc(string bventId, string organiztionId)
        {
            try
            {
                var api = HttpApi.Resolve<IExhibitorClientApi>();
                return await api.IsSignedInOnlineAysnc(bventId, organiztionId).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                if (ex is HttpApiException
                    || ex is HttpStatusFailureException)
                {
                    throw new AppException("网络异常", ex);
                }
                throw;
            }
        }

        /// <summary>
        /// The page number, page size and condition group go to the server unchanged. No range or
        /// null checking happens in this method.
        /// </summary>
        public async Task<PaginatedItemsBody<Entity.Aggregates.ExhibitorAggregate.Exhibitor>> GetPaginatedOrganizationsAsync(int pageNo, int pageSize, AttendeeConditionGroup condition)
        {
            try
            {
                var api = HttpApi.Resolve<IExhibitorClientApi>();
                return await api.GetPaginatedOrganizationsAsync(pageNo, pageSize, condition).ConfigureAwait(false);
            }
            catch (Exception ex)
            {

                if (ex is HttpApiException
                    || ex is HttpStatusFailureException)
                {
                    throw new AppException("网络异常", ex);
                }
                throw;
            }

        }

        public async Task<bool> SaveModifyAsync(List<Entity.Aggregates.AttendeeAggregate.AttendeeModifyLog> modifyLogs, bool isOnline = false)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.SaveModifyAsync(modifyLogs).ConfigureAwait(false);
        }

        public async Task<List<Attendee>> SearchExhibitorMemberAsync(string bventId, string organizationId)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.SearchExhibitorMemberAsync(bventId, organizationId).ConfigureAwait(false);
        }


        public async Task<bool> BatchCreateCertificateRecordAsync(List<CertificateRecord> records)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.BatchCreateCertificateRecordAsync(records).ConfigureAwait(false);
        }

        public async Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string keyWords)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.SearchCertificateReceiveRecordAsync(pageNo, pageSize, keyWords).ConfigureAwait(false);
        }

        public async Task<CertificateReceiveRecord> GetBadgeCollectedInfoAsync(string certificateId)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.GetBadgeCollectedInfoAsync(certificateId).ConfigureAwait(false);
        }

        #region 与会者相关：同 AttendeeModel

        /// <summary>
        /// Each ExhibitorModel creates one AttendeeModel, and every delegated attendee call below
        /// uses it. Any state that AttendeeModel keeps is therefore shared across those calls for
        /// the life of this object.
        /// </summary>
        private readonly AttendeeModel _attendeeModel = new AttendeeModel();

        /// <summary>
        /// The expression-bodied delegates return the inner task without awaiting it, so results
        /// and faults arrive exactly as AttendeeModel produces them.
        /// </summary>
        public Task<bool> FullRefreshAsync() => _attendeeModel.FullRefreshAsync();

        public Task<bool> RefreshAttendeeMemoryAsync() => _attendeeModel.RefreshAttendeeMemoryAsync();

        /// <summary>
        /// 返回与会者是否已在线签到
        /// </summary>
        public async Task<bool> GetAttendeeOnlineAsync(string attendeeId)
        {
            // The event id comes from ClientRuntimes.Settings.SelectedBventId rather than from a
            // parameter. The answer therefore depends on whichever event is selected at the moment
            // of the call.
            var attendee = await _attendeeModel.GetAttendeeOnlineAsync(ClientRuntimes.Settings.SelectedBventId, attendeeId).ConfigureAwait(false);
            // The method returns true only for a found attendee whose CheckinStatus equals the
            // SignedIn code. A null attendee, or any other status code such as a not-yet-signed-in
            // one, gives false.
            return attendee != null && attendee.CheckinStatus == Entity.Aggregates.DeliveryAggregate.CheckinStatus.SignedIn.Code;
        }

        public Task<bool> SaveAttendeePrintCountAsync(string mainBventId, string attendeeId, string remark, int? printCount) => _attendeeModel.SaveAttendeePrintCountAsync(mainBventId, attendeeId, remark, printCount);

        public Task<List<SkuItem>> GetBventTicketsAsync() => _attendeeModel.GetBventTicketsAsync();

        public Task<List<SkuItem>> GetBventAgendasAsync() => _attendeeModel.GetBventAgendasAsync();

        public Task<PaginatedItemsBody<Attendee>> GetAttendeesByNameAsync(string bventId, string name, int pageNo, int pageSize, string attendeeStatus = null) => _attendeeModel.GetAttendeesByNameAsync(bventId, name, pageNo, pageSize, attendeeStatus);

        public Task<PaginatedItemsBody<Attendee>> GetAttendeesByRfidCodeAsync(string rfidCode, string bventId, int pageNo, int pageSize) => _attendeeModel.GetAttendeesByRfidCodeAsync(rfidCode, bventId, pageNo, pageSize);

        public Task<Dictionary<string, List<OrderInfo>>> GetOrderListAsync(string bventId, string attendeeId) => _attendeeModel.GetOrderListAsync(bventId, attendeeId);

        public Task<Dictionary<string, List<OrderInfo>>> GetUnPaidOrderListAsync(string bventId, string attendeeId) => _attendeeModel.GetUnPaidOrderListAsync(bventId, attendeeId);

        public Task<bool> BatchChangeOrderToOfflinePayAsync(string attendeeId, string reqAttendeeId, string[] orderIds, Entity.Aggregates.CheckinPointAggregate.CheckinPoint checkinPoint) => _attendeeModel.BatchChangeOrderToOfflinePayAsync(attendeeId, reqAttendeeId, orderIds, checkinPoint);

        public Task<string> SaveSmsSendParamAsync(List<string> attendeeIds) => _attendeeModel.SaveSmsSendParamAsync(attendeeIds);

        public Task<Attendee> AddAttendeeAsync(string json, bool isOnline) => _attendeeModel.AddAttendeeAsync(json, isOnline);

        public Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes) => _attendeeModel.GetPurchaseIntentionsAsync(codes);

        public Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync() => _attendeeModel.GetPurchaseIntentionListAsync();

        public UploadAvatarResponse GetFileInfo(string id) => _attendeeModel.GetFileInfo(id);

        public Task<string> GetPurchaseIntentionFriendlyPath(object value, string itemSeprater = ">", string intentionsSeprater = " | ") => _attendeeModel.GetPurchaseIntentionFriendlyPath(value, itemSeprater, intentionsSeprater);

        /// <summary>
        /// 创建参会者，返回其 AttendeeId
        /// </summary>
        public async Task<string> QuickyCreateAttendeeAsync(Attendee attendee)
        {
            var created = await _attendeeModel.QuickyCreateAttendeeAsync(attendee).ConfigureAwait(false);
            // Null-conditional access yields null instead of throwing when the inner call returns
            // no attendee, so callers must handle a null id.
            return created?.AttendeeId;
        }

        #endregion
    }
}
