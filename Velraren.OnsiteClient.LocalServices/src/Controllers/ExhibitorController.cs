/*
 * Handles exhibitor organizations and their badge certificates under api/exhibitor. Each action is
 * delegated to the exhibitor service, and its result is returned in a 200 OK. Some actions take
 * the event from the query string and the organization from the path. Others use the base
 * controller's BventId. SaveModify also passes the base controller's ClientId along with the
 * modification logs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/exhibitor")]
    public class ExhibitorController : BaseApiController
    {
        private readonly IExhibitorService _exhibitorService;

        public ExhibitorController(IExhibitorService exhibitorService)
        {
            _exhibitorService = exhibitorService;
        }

        [HttpGet]
        [Route("IsSignedInOnline/{organizationId}")]
        public async Task<IHttpActionResult> IsSignedInOnlineAysnc(string bventId, string organizationId)
        {
            var ok = await _exhibitorService.IsSignedInOnlineAysnc(organizationId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("GetExhibitorById/{organizationId}")]
        public async Task<IHttpActionResult> GetExhibitorByIdAsync(string bventId, string organizationId)
        {
            // organizationId is a path segment while bventId comes from the query string, e.g.
            // api/exhibitor/GetExhibitorById/o1?bventId=e1.
            var exhibitor = await _exhibitorService.GetExhibitorByIdAsync(bventId, organizationId);
            return this.Ok(exhibitor);
        }

        [HttpPost]
        [Route("CancelCheckin")]
        public async Task<IHttpActionResult> CancelCheckinAsync([FromBody] CancelOrganizationCheckinRquest request)
        {
            // Cancellation runs against the base controller's BventId; the organization details
            // come from the request body.
            var ok = await _exhibitorService.CancelCheckinAsync(this.BventId, request);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("SaveModify")]
        public async Task<IHttpActionResult> SaveModifyAsync([FromBody] List<AttendeeModifyLog> modifyLogs)
        {
            // The logs are a JSON array body, and the base controller's ClientId is passed along
            // with them.
            var ok = await _exhibitorService.SaveModifyAsync(modifyLogs, this.ClientId);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("GetPaginatedOrganizations")]
        public async Task<IHttpActionResult> GetPaginatedOrganizationsAsync(int pageNo, int pageSize, [FromBody] AttendeeConditionGroup condition)
        {
            // Exhibitors for the current event, paged by query-string values and filtered by the
            // condition group in the body.
            var items = await _exhibitorService.GetPaginatedExhibitorAsync(pageNo, pageSize, this.BventId, condition);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("BatchCreateCertificateRecord")]
        public async Task<IHttpActionResult> BatchCreateCertificateRecordAsync([FromBody] List<CertificateRecord> request)
        {
            // Creates certificate records for the whole list in the body in one call, all under
            // BventId.
            var ok = await _exhibitorService.BatchCreateCertificateRecordAsync(this.BventId, request);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("SearchCertificateReceiveRecord")]
        public async Task<IHttpActionResult> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string keyWords)
        {
            // POST with no body; keyWords is read from the query string.
            var items = await _exhibitorService.SearchCertificateReceiveRecordAsync(pageNo, pageSize, this.BventId, keyWords);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("SearchExhibitorMember")]
        public async Task<IHttpActionResult> SearchExhibitorMemberAsync(string bventId, string organizationId)
        {
            // Both ids come from the query string here, unlike GetExhibitorById, where the
            // organization is in the path.
            var members = await _exhibitorService.SearchExhibitorMemberAsync(bventId, organizationId);
            return this.Ok(members);
        }

        [HttpPost]
        [Route("GetBadgeCollectedInfo")]
        public async Task<IHttpActionResult> GetBadgeCollectedInfoAsync(string certificateId)
        {
            // Looks up one certificate's collection record within the current event.
            var record = await _exhibitorService.GetBadgeCollectedInfoAsync(this.BventId, certificateId);
            return this.Ok(record);
        }
    }
}
