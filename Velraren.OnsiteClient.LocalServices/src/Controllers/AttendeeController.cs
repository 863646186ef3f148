/*
 * Serves the attendee HTTP endpoints under api/attendee. Almost every action hands its route,
 * query or body values to IAttendeeService or IAttendeeConditionService and wraps the result in
 * Ok. Many actions also pass context inherited from BaseApiController, mainly BventId and
 * ClientId. Some actions pass both that inherited BventId and a bventId the caller supplies, while
 * others pass only one of them. The Weixin card QR code action is the only one that calls a remote
 * API directly, through HttpApi.Resolve. The two injected services are the only state the
 * controller holds.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;
using WebApiClient;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.LocalServices.Application.Filters.Authentication;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    /// <summary>
    /// Each Route below is appended to this prefix, so FullRefresh is reached at
    /// api/attendee/FullRefresh.
    /// </summary>
    [RoutePrefix("api/attendee")]
    public class AttendeeController : BaseApiController
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned; every action except the QR code
        /// lookup goes through one of these two services.
        /// </summary>
        private readonly IAttendeeService _attendeeService;
        private readonly IAttendeeConditionService _attendeeConditionService;

        public AttendeeController(IAttendeeService attendeeService, IAttendeeConditionService attendeeConditionService)
        {
            _attendeeService = attendeeService;
            _attendeeConditionService = attendeeConditionService;
        }

        [HttpGet]
        [Route("FullRefresh")]
        public async Task<IHttpActionResult> FullRefreshAsync()
        {
            // Refreshes the event held in the inherited BventId; the caller cannot pick another
            // event here.
            var result = await _attendeeService.FullRefreshAsync(BventId);
            return this.Ok(result);
        }
        [HttpGet]
        [Route("RefreshAttendeeMemory")]
        public async Task<IHttpActionResult> RefreshAttendeeMemoryAsync()
        {
            var result = await _attendeeService.RefreshAttendeeMemoryAsync(BventId);
            return this.Ok(result);
        }
        [HttpGet]
        [Route("GetAttendeeOnline/{attendeeId}")]
        public async Task<IHttpActionResult> GetAttendeeOnlineAsync(string bventId, string attendeeId)
        {
            // bventId is not in the route template, so Web API binds it from the query string.
            // Only this caller-supplied id reaches the service, not the inherited BventId.
            var attendee = await _attendeeService.GetAttendeeOnlineAsync(bventId, attendeeId);
            return Ok(attendee);
        }
        [HttpGet]
        [Route("GetDetailByRfidCode/{rfidCode}")]
        public async Task<IHttpActionResult> GetDetailByRfidCodeAsync(string bventId,string rfidCode)
        {
            // Passes the inherited BventId first and the caller's query-string bventId second. The
            // service receives both and decides how to use them.
            var attendee = await _attendeeService.GetDetailByRfidCodeAsync(this.BventId, bventId, rfidCode);
            return Ok(attendee);
        }
        [HttpGet]
        [Route("GetWeixinCardQrCodeImageUrl/{attendeeId}")]
        public async Task<IHttpActionResult> GetWeixinCardQrCodeImageUrlAsync(string attendeeId)
        {
            // Starts empty, so a null result, a blank ReturnObj or any exception still produces Ok
            // with an empty FsId rather than an error response.
            string fsId = "";
            try
            {
                // The remote request carries the inherited BventId, not an id from the caller.
                BizResult<string> result = await HttpApi.Resolve<IExhibitorApi>().GetWeixinCardQrCodeImageAysnc(new GetWeixinCardQrCodeImageRequest() { AttendeeId = attendeeId,BventId=this.BventId });
                if(result!=null&& !String.IsNullOrWhiteSpace(result.ReturnObj))
                {
                    fsId = result.ReturnObj;
                    if(fsId.StartsWith("http"))
                    {
                        var uri = new Uri(result.ReturnObj);
                        fsId = uri.AbsolutePath.TrimStart('/');
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers remote call failures and a UriFormatException from an unparsable URL. The
                // error is logged and swallowed, so the client still gets the empty FsId.
                Logger.Error(ex);
            }


            return Ok(new FsEntity() { FsId = fsId });

        }
        [HttpGet]
        [Route("Detail/{attendeeId}")]
        public async Task<IHttpActionResult> GetAttendeeDetailAsync(string bventId, string attendeeId)
        {
            // Same argument order as GetDetailByRfidCode: the inherited BventId first, then the
            // caller's bventId.
            var attendee = await _attendeeService.GetAttendeeByIdAsync(this.BventId, bventId, attendeeId);
            return Ok(attendee);
        }
        [HttpGet]
        [Route("AttendeeExhibitor/{attendeeOrganizationId}")]
        public async Task<IHttpActionResult> GetAttendeeExhibitorAsync(string bventId, string attendeeOrganizationId)
        {
            // Only the caller's bventId is used, so this lookup does not depend on the inherited
            // event context.
            var exhibitor = await _attendeeService.GetAttendeeExhibitorAsync(bventId, attendeeOrganizationId);
            return Ok(exhibitor);
        }

        [HttpPost]
        [Route("GetPaginatedAttendees")]
        public async Task<IHttpActionResult> GetPaginatedAttendeesAsync(int pageNo, int pageSize, string bventId, AttendeeConditionGroup condition)
        {
            // pageNo, pageSize and bventId come from the query string and condition from the body.
            // The inherited BventId fills the argument that GetPaginatedAttendeesByMainBventid
            // fills from the caller's mainBventId.
            var items = await _attendeeService.GetPaginatedAttendeesAsync(pageNo, pageSize, this.BventId, bventId, condition);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("GetPaginatedAttendeesByMainBventid")]
        public async Task<IHttpActionResult> GetPaginatedAttendeesByMainBventidAsync(int pageNo, int pageSize, string mainBventId, string bventId, AttendeeConditionGroup condition)
        {
            // Calls the same service method as GetPaginatedAttendees, but the caller chooses
            // mainBventId instead of relying on the inherited BventId.
            var items = await _attendeeService.GetPaginatedAttendeesAsync(pageNo, pageSize, mainBventId, bventId, condition);
            return this.Ok(items);
        }
       

        [HttpPost]
        [Route("CancelCheckin")]
        public async Task<IHttpActionResult> CancelCheckinAsync(Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.CancelCheckinRquest request)
        {
            // The CancelCheckinRquest type is fully qualified to name the one in
            // DeliveryAggregate.
            var result = await _attendeeService.CancelCheckinAsync(this.BventId,request);
            return this.Ok(result);
        }
        [HttpPost]
        [Route("SaveModify")]
        public async Task<IHttpActionResult> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs)
        {
            // The false flag is the only difference from SaveModifyOnline, which calls the same
            // method with true. ClientId comes from the inherited context.
            var result = await _attendeeService.SaveModifyAsync(modifyLogs, ClientId, false);
            return this.Ok(result);
        }
        [HttpPost]
        [Route("CancelCollectCertificate/{attendeeId}")]
        /// <summary>
        /// 取消领证
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<IHttpActionResult> CancelCollectCertificateAsync(string bventId,string attendeeId)
        {
            // Stays false when no attendee matches, so an unknown id returns Ok(false) rather than
            // an error.
            var updateOk = false;
            // The lookup must come first because the status change takes the attendee object, not
            // its id.
            var attendee =await _attendeeService.GetAttendeeByIdAsync(this.BventId, bventId,attendeeId);
            if(attendee!=null)
            {
                // Sets the certificate status to AttendeeIssueStatus.Reset with an empty string as
                // the last argument. The service's bool result becomes the response.
                updateOk = await _attendeeService.ChangeAttendeeCertificateStatus(attendee, (int)AttendeeIssueStatus.Reset,"");
            }
             return this.Ok(updateOk);
        }
        [HttpPost]
        [Route("SaveModifyOnline")]
        public async Task<IHttpActionResult> SaveModifyOnlineAsync(List<AttendeeModifyLog> modifyLogs)
        {
            // Same as SaveModify, except the last argument is true.
            var result = await _attendeeService.SaveModifyAsync(modifyLogs, ClientId,true);
            return this.Ok(result);
        }
        [HttpGet]
        [Route("GetBventTickets")]
        public async Task<IHttpActionResult> GetBventTicketsAsync()
        {
            // Tickets are always read for the inherited BventId.
            var skus = await _attendeeService.GetBventTicketsAsync(this.BventId);
            return this.Ok(skus);
        }
        [HttpGet]
        [Route("GetBventAgendas")]
        public async Task<IHttpActionResult> GetBventAgendasAsync()
        {
            var skus = await _attendeeService.GetBventAgendasAsync(this.BventId);
            return this.Ok(skus);
        }


        [HttpPost]
        [Route("UploadBase64File")]
        public async Task<IHttpActionResult> UploadBase64FileAsync([FromBody] UploadAvatarRequest request)
        {
            // Uses the UploadAvatarAsync overload without ClientId. UploadAvatar below passes
            // ClientId with the same request type.
            var result = await _attendeeService.UploadAvatarAsync(request);
            return this.Ok(result);
        }

        [HttpPost]
        [Route("UploadAvatar")]
        public async Task<IHttpActionResult> UploadAvatarAsync([FromBody] UploadAvatarRequest request)
        {
            var fsId = await _attendeeService.UploadAvatarAsync(ClientId, request);
            return this.Ok(fsId);
        }

        [HttpGet]
        [Route("GetAttendeeCondition/{conditionId}")]
        public async Task<IHttpActionResult> GetAttendeeConditionAsync(string conditionId)
        {
            // conditionId comes from the route. Conditions are handled by the separate condition
            // service, not the attendee service.
            var result = await _attendeeConditionService.GetAttendeeConditionAsync(conditionId);
            return this.Ok(result);
        }


        [HttpPost]
        [Route("SaveAttendeeCondition")]
        public async Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition)
        {
            // Returns the raw string instead of IHttpActionResult, and Web API serializes it as
            // the response body.
            return await _attendeeConditionService.SaveAttendeeConditionAsync(condition);

        }

        [HttpPost]
        [Route("SearchAttendeeTypeConditions")]
        /// <summary>
        /// 根据参会条件查字典表，参会条件的创建人并不是当前用户，而是专业观众
        /// </summary>
        /// <param name="conditionIds"></param>
        /// <returns></returns>
        public async Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions(List<string> conditionIds)
        {
            // Also returns the list directly rather than through Ok.
            return await _attendeeConditionService.SearchAttendeeTypeConditions(conditionIds);
        }

        [HttpGet]
        [Route("GetOrderList")]
        public async Task<IHttpActionResult> GetOrderListAsync(string bventId,string attendeeId)
        {
            // Both ids come from the query string, and the inherited BventId is not used.
            var orders = await _attendeeService.GetOrderListAsync(bventId, attendeeId);
            return this.Ok(orders);
        }

        [HttpPost]
        [Route("BatchChangeOrderToOfflinePay")]
        public async Task<IHttpActionResult> BatchChangeOrderToOfflinePayAsync(string attendeeId, [FromBody]BatchChangeOrderToOfflinePayQuery request)
        {
            // attendeeId comes from the query string and the query object from the body. The event
            // id is the inherited BventId.
            var ok = await _attendeeService.BatchChangeOrderToOfflinePayAsync(this.BventId, attendeeId, request);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("SaveSmsSendParam")]
        public async Task<IHttpActionResult> SaveSmsSendParamAsync([FromBody] List<string> attendeeIds)
        {
            // The service's return value is sent back unchanged.
            var sendTimeUtcStr = await _attendeeService.SaveSmsSendParamAsync(attendeeIds);
            return this.Ok(sendTimeUtcStr);
        }

        [HttpPost]
        [Route("AddAttendee")]
        public async Task<IHttpActionResult> AddAttendeeAsync([FromBody] string json, bool isOnline)
        {
            // json is bound from the body as a single string, so with the JSON formatter the body
            // must be a quoted JSON string. isOnline comes from the query string.
            var attendee = await _attendeeService.AddAttendeeAsync(json, isOnline, this.BventId);
            return this.Ok(attendee);
        }


        [HttpPost]
        [Route("CreateAttendee")]
        public async Task<IHttpActionResult> CreateAttendeeAsync([FromBody]Attendee attendee)
        {
            // The attendee body is forwarded as is; this action adds no client or event context.
            var createdAttendee = await _attendeeService.CreateAttendeeAsync(attendee);
            return this.Ok(createdAttendee);
        }

        [HttpPost]
        [Route("GetPurchaseIntentions")]
        public async Task<IHttpActionResult> GetPurchaseIntentionsAsync([FromBody]IEnumerable<string> codes)
        {
            var lst = await _attendeeService.GetPurchaseIntentionsAsync(codes);
            return this.Ok(lst);
        }

        [HttpGet]
        [Route("GetPurchaseIntentionList")]
        public async Task<IHttpActionResult> GetPurchaseIntentionListAsync()
        {
            var lst = await _attendeeService.GetPurchaseIntentionListAsync(this.BventId);
            return this.Ok(lst);
        }


        [HttpGet]
        [Route("GetFileInfo/{id}")]
        public async Task<IHttpActionResult> GetFileInfoAsync(string id)
        {
            // id comes from the route and is passed through unchanged.
            var file = await _attendeeService.GetFileInfoAsync(id);
            return this.Ok(file);
        }

        #region 快速录入云端观众
        [HttpPost]
        [Route("QuickyCreateAttendee")]
        public async Task<IHttpActionResult> QuickyCreateAttendeeAsync([FromBody]Attendee attendee)
        {
            // Like CreateAttendee, this adds no inherited context to the attendee before
            // forwarding it.
            var newAttendee = await this._attendeeService.QuickyCreateAttendeeAsync(attendee);
            return Ok(newAttendee);

        }
        #endregion

        #region 离线注册
        [HttpPost]
        [Route("GenerateRuleCode")]
        public async Task<IHttpActionResult> GenerateRuleCodeAsync([FromBody]CreateOfflineAttendeeRequest request)
        {
            // The inherited BventId is combined with the body request.
            var ok = await this._attendeeService.GenerateRuleCodeAsync(this.BventId, request);
            return Ok(ok);
        }
        [HttpPost]
        [Route("GetPaginatedOfflineAttendees")]
        public async Task<IHttpActionResult> GetPaginatedOfflineAttendeesAsync([FromBody]QueryOfflineAttendeeRequest request)
        {
            // Only what the request body carries reaches the service; no inherited context is
            // added.
            var items = await this._attendeeService.GetPaginatedOfflineAttendeesAsync(request);
            return this.Ok(items);
        }
        #endregion




    }
}
