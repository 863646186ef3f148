/*
 * Maps check-in point management under api/CheckinPoints onto one injected check-in point service.
 * This covers paged and filtered listing, detail lookup, batch delete, archive and restore, full
 * and diff refreshes, clerk privilege checks, offline-mode switching, and add or edit. Each action
 * awaits one service call and returns its result in a 200 OK. Actions that need an event receive
 * it explicitly from the query string or path, except SetOfflineCheckin, which uses the base
 * controller's BventId.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/CheckinPoints")]
    public class CheckinPointsController : BaseApiController
    {
        /// <summary>
        /// The only dependency; every action delegates to it.
        /// </summary>
        private readonly ICheckinPointService _checkinPointService;

        public CheckinPointsController(ICheckinPointService checkinPointService)
        {
            _checkinPointService = checkinPointService;
        }

        [HttpGet]
        [Route("GetPaginatedCheckinPoints")]
        public async Task<IHttpActionResult> GetPaginatedCheckinPointsAsync(int pageNo, int pageSize, string bventId, string type = "", string status = "", string searchQuery = "", string screenQuery = "")
        {
            // Filters left out of the query string reach the service as empty strings, because of
            // their default values.
            var items = await _checkinPointService.GetPaginatedCheckinPointsAsync(pageNo, pageSize, bventId, type, status, searchQuery, screenQuery);
            return this.Ok(items);
        }

        [HttpGet]
        [Route("GetPaginatedClerkCheckinPoints")]
        public async Task<IHttpActionResult> GetPaginatedClerkCheckinPointsAsync(int pageNo, int pageSize, string bventId, string checkinPointId, string searchQuery = "")
        {
            // Besides the event and paging, checkinPointId is passed through; only searchQuery has
            // a default.
            var items = await _checkinPointService.GetPaginatedClerkCheckinPointsAsync(pageNo, pageSize, bventId, checkinPointId, searchQuery);
            return this.Ok(items);
        }

        [HttpGet]
        [Route("GetCheckinPointCountByType")]
        public async Task<IHttpActionResult> GetCheckinPointCountByTypeAsync(string bventId, string status = "")
        {
            // An omitted status passes as an empty string, and the counts are returned as the
            // service produces them.
            var counts = await _checkinPointService.GetCheckinPointCountByTypeAsync(bventId, status);
            return this.Ok(counts);
        }

        [HttpGet]
        [Route("GetDetail")]
        public async Task<IHttpActionResult> GetDetailAsync(string id)
        {
            var checkinPoint = await _checkinPointService.GetDetailAsync(id);
            return this.Ok(checkinPoint);
        }

        [HttpGet]
        [Route("GetCheckinPoints")]
        public async Task<IHttpActionResult> GetCheckinPointsAsync(string bventId, string keyWords, [FromUri] List<string> checkPointIds)
        {
            // [FromUri] lets the id list bind from repeated query keys; for example,
            // ?checkPointIds=a&checkPointIds=b yields ["a","b"]. Without it, the list would be
            // read from the body.
            var checkinPoints = await _checkinPointService.GetCheckinPointsAsync(bventId, keyWords, checkPointIds);
            return this.Ok(checkinPoints);
        }

        [HttpPost]
        [Route("BatchDelete")]
        public async Task<IHttpActionResult> BatchDeleteAsync(string bventId, [FromBody] List<string> ids)
        {
            // This and the two batch actions that follow take the event from the query string and
            // the ids as a JSON array body, and return the service's result unchanged.
            var ok = await _checkinPointService.BatchDeleteAsync(bventId, ids);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("BatchArchive")]
        public async Task<IHttpActionResult> BatchArchiveAsync(string bventId, [FromBody] List<string> ids)
        {
            var ok = await _checkinPointService.BatchArchiveAsync(bventId, ids);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("BatchRestore")]
        public async Task<IHttpActionResult> BatchRestoreAsync(string bventId, [FromBody] List<string> ids)
        {
            var ok = await _checkinPointService.BatchRestoreAsync(bventId, ids);
            return this.Ok(ok);
        }

        /// <summary>
        /// Full and diff refresh put the event id in the path, e.g.
        /// api/CheckinPoints/e1/FullRefresh.
        /// </summary>
        [HttpGet]
        [Route("{bventId}/FullRefresh")]
        public async Task<IHttpActionResult> FullRefreshAsync(string bventId)
        {
            var ok = await _checkinPointService.FullRefreshAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("{bventId}/DiffRefresh")]
        public async Task<IHttpActionResult> DiffRefreshAysnc(string bventId)
        {
            var ok = await _checkinPointService.DiffRefreshAsync(bventId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("GetDiffCheckinPointCount")]
        public async Task<IHttpActionResult> GetDiffCheckinPointCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            // lastUpdateTime is nullable, so it can be left out of the query string and the
            // service then receives null.
            var count = await _checkinPointService.GetDiffCheckinPointCountAsync(bventId, lastUpdateTime);
            return this.Ok(count);
        }

        [HttpPost]
        [Route("ClerkHasCheckinPrevilege")]
        public async Task<IHttpActionResult> ClerkHasCheckinPrevilegeAsync(string bventId, string mainCheckinPointId, string checkCheckinPointId)
        {
            // POST with all three ids in the query string and no body; the service's answer for
            // the pair of points is returned as the response.
            var ok = await _checkinPointService.ClerkHasCheckinPrevilegeAsync(bventId, mainCheckinPointId, checkCheckinPointId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("{bventId}/DiffRefreshCheckinPointGroup")]
        public async Task<IHttpActionResult> DiffRefreshCheckinPointGroupAsync(string bventId)
        {
            // Refreshes check-in point groups, using the same path-based event id as the other
            // refresh actions.
            var ok = await _checkinPointService.DiffRefreshCheckinPointGroupAsync(bventId);
            return this.Ok(ok);
        }

        /// <summary>
        /// 是否开启脱机
        /// </summary>
        [HttpPost]
        [Route("SetOfflineCheckin")]
        public async Task<IHttpActionResult> SetOfflineCheckinAsync(string checkinPointId, [FromBody] bool useOfflineCheckIn)
        {
            // The flag is the whole JSON body, a bare true or false. checkinPointId comes from the
            // query string and the event is the base controller's BventId.
            var ok = await _checkinPointService.SetOfflineCheckinAsync(this.BventId, checkinPointId, useOfflineCheckIn);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("GetAuthQrCode")]
        public async Task<IHttpActionResult> GetAuthQrCodeAsync(string checkinPointId)
        {
            // The service's result for the point is returned directly as the response body.
            var url = await _checkinPointService.GetAuthQrCodeAsync(checkinPointId);
            return this.Ok(url);
        }

        [HttpPost]
        [Route("AddOrUpdateAsync")]
        public async Task<IHttpActionResult> AddOrUpdateAsync([FromBody] CheckinPoint checkinPoint)
        {
            // The whole check-in point entity is bound from the JSON body and handed to the
            // service unchanged.
            var ok = await _checkinPointService.AddOrUpdateAsync(checkinPoint);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("EditOrganizationCheckinPoint")]
        public async Task<IHttpActionResult> EditOrganizationCheckinPointAsync([FromBody] CheckinPoint checkinPoint)
        {
            // Same body shape as AddOrUpdate, routed to the organization check-in point edit.
            var ok = await _checkinPointService.EditOrganizationCheckinPointAsync(checkinPoint);
            return this.Ok(ok);
        }
    }
}
