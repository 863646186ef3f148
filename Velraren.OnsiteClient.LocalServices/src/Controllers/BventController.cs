/*
 * Exposes event operations under api/bvent as HTTP endpoints. Each action awaits one call on the
 * event service, or on the attendee service for the incremental attendee save, and wraps the
 * result in a 200 OK response. Most actions take the event id from the query string. Some use the
 * base controller's TopOrgId, BventId or UserId instead, so those calls act on whatever event and
 * user the base controller supplies for the request. No state is kept between requests beyond the
 * two injected services.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    /// <summary>
    /// Route templates on the actions are appended to this prefix, so GetDetail answers at
    /// api/bvent/GetDetail; simple parameters not named in a template are bound from the query
    /// string.
    /// </summary>
    [RoutePrefix("api/bvent")]
    public class BventController : BaseApiController
    {
        /// <summary>
        /// Handles every action in this controller except IncBatchSaveAttes.
        /// </summary>
        private readonly IBventService _bventService;
        /// <summary>
        /// Used only by IncBatchSaveAttes, which saves attendees through the attendee service
        /// rather than the event service.
        /// </summary>
        private readonly IAttendeeService _attendeeService;

        /// <summary>
        /// Both services arrive through constructor injection; the controller never creates them
        /// itself.
        /// </summary>
        public BventController(IBventService bventService, IAttendeeService attendeeService)
        {
            _bventService = bventService;
            _attendeeService = attendeeService;
        }

        [HttpGet]
        [Route("GetMainBventList")]
        public async Task<IHttpActionResult> GetMainBventListAsync(int pageNo, int pageSize, bool isNewest, string keyWords, string bventType = "")
        {
            // TopOrgId scopes the list to the caller's top organization. Paging, ordering and
            // keyWords come from the query string, and an omitted bventType reaches the service as
            // an empty string.
            var items = await _bventService.GetMainBventListAsync(this.TopOrgId, pageNo, pageSize, isNewest, keyWords, bventType);
            return this.Ok(items);
        }

        /// <summary>
        /// The main event id is taken from the path, so api/bvent/abc/GetMainBventList passes "abc"
        /// and returns the events under that main event rather than the paged main list.
        /// </summary>
        [HttpGet]
        [Route("{mainBventId}/GetMainBventList")]
        public async Task<IHttpActionResult> GetBventListByMainBventIdAsync(string mainBventId)
        {
            var bvents = await _bventService.GetBventListByMainBventIdAsync(mainBventId);
            return this.Ok(bvents);
        }

        [HttpGet]
        [Route("SwitchBvent")]
        public async Task<IHttpActionResult> SwitchBventAsync(string oldBventId, string bventId)
        {
            // Both ids come from the query string even though this changes state; the service's
            // result is returned as it is for the client to check.
            var ok = await _bventService.SwitchBventAsync(oldBventId, bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("GetDetail")]
        public async Task<IHttpActionResult> GetDetailAsync(string id)
        {
            var bvent = await _bventService.GetDetailAsync(id);
            return this.Ok(bvent);
        }

        [HttpGet]
        [Route("Refresh")]
        public async Task<IHttpActionResult> RefreshAsync(string bventId)
        {
            // Unlike most actions here, the refresh also passes TopOrgId, so the service receives
            // the caller's top organization along with the event id.
            var ok = await _bventService.RefreshAsync(this.TopOrgId, bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("Clear")]
        public async Task<IHttpActionResult> ClearAsync()
        {
            // Takes no event id, so what is cleared is decided entirely by the service.
            var ok = await _bventService.ClearAsync();
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("GetBventAttendeeTypesAsync")]
        public async Task<IHttpActionResult> GetBventAttendeeTypesAsync()
        {
            // Reads the event from the base controller's BventId rather than the request, so the
            // result follows the event the base controller supplies.
            var types = await _bventService.GetBventAttendeeTypesAsync(this.BventId);
            return this.Ok(types);
        }

        [HttpGet]
        [Route("GetBventFieldsAsync")]
        public async Task<IHttpActionResult> GetBventFieldsAsync(string bventId)
        {
            // Here the event id is explicit in the query string, unlike
            // GetBventFieldsByProceeType, which uses BventId.
            var fields = await _bventService.GetBventFieldsAsync(bventId);
            return this.Ok(fields);
        }

        [HttpGet]
        [Route("GetBventFieldsByProceeType/{processType}")]
        public async Task<IHttpActionResult> GetBventFieldsByProceeTypeAsync(string processType)
        {
            // processType is the last path segment, e.g. api/bvent/GetBventFieldsByProceeType/x
            // binds "x", and is paired with the base controller's BventId.
            var fields = await _bventService.GetBventFieldsByProceeTypeAsync(this.BventId, processType);
            return this.Ok(fields);
        }

        [HttpGet]
        [Route("ExecuteDataSync")]
        public async Task<IHttpActionResult> ExecuteDataSyncAsync(string bventId)
        {
            // This action and the Execute* actions after it each pass only the bventId from the
            // query string and differ only in which service method they call.
            var ok = await _bventService.ExecuteDataSyncAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("ExecuteAttendeeDataSync")]
        public async Task<IHttpActionResult> ExecuteAttendeeDataSyncAsync(string bventId)
        {
            var ok = await _bventService.ExecuteAttendeeDataSyncAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("ExecuteCheckinRecordDataSync")]
        public async Task<IHttpActionResult> ExecuteCheckinRecordDataSyncAsync(string bventId)
        {
            var ok = await _bventService.ExecuteCheckinRecordDataSyncAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("ExecutehCheckinPointDataSync")]
        public async Task<IHttpActionResult> ExecutehCheckinPointDataSyncAsync(string bventId)
        {
            var ok = await _bventService.ExecutehCheckinPointDataSyncAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("ExecutehScreenDataSync")]
        public async Task<IHttpActionResult> ExecutehScreenDataSyncAsync(string bventId)
        {
            var ok = await _bventService.ExecutehScreenDataSyncAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("ExecutehBadgeSync")]
        public async Task<IHttpActionResult> ExecutehBadgeSyncAsync(string bventId)
        {
            var ok = await _bventService.ExecutehBadgeSyncAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("GetDataTransferStatus")]
        public async Task<IHttpActionResult> GetDataTransferStatusAsync(string bventId)
        {
            var statuses = await _bventService.GetDataTransferStatusAsync(bventId);
            return this.Ok(statuses);
        }

        [HttpGet]
        [Route("ReSyncESAttendee")]
        public async Task<IHttpActionResult> ReSyncESAttendeeAsync(string bventId)
        {
            var response = await _bventService.ReSyncESAttendeeAsync(bventId);
            // Only a non-null response whose IsSuccess is true yields true. A null response or a
            // failed one both yield false, so the client gets a plain boolean instead of the
            // service's response object.
            return this.Ok(response != null && response.IsSuccess);
        }

        /// <summary>
        /// 增量同步方法
        /// </summary>
        [HttpPost]
        [Route("IncBatchSaveAttes")]
        public async Task<IHttpActionResult> IncBatchSaveAttesAsync([FromBody] List<AtteCenter> attes)
        {
            // The attendee list is read from the JSON body and saved against the base controller's
            // BventId, not an id in the request; the count from the attendee service becomes the
            // response.
            var count = await _attendeeService.IncBatchSaveAttesAsync(this.BventId, attes);
            return this.Ok(count);
        }

        [HttpGet]
        [Route("SyncAvatar")]
        public async Task<IHttpActionResult> SyncAvatarAsync(string attendeeId)
        {
            // The request is built here: the event and the creating user come from the base
            // controller's BventId and UserId, and only attendeeId comes from the query string.
            var message = await _bventService.SyncAvatarAsync(new SyncAvatarRequest { bventId = this.BventId, attendeeId = attendeeId, createdUserId = this.UserId });
            return this.Ok(message);
        }
    }
}
