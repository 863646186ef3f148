/*
 * Exposes badge template operations over HTTP under api/badge. Each action passes its query or
 * body values to IBadgeService and returns the awaited result in an OK response.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    /// <summary>
    /// Routes combine with this prefix, for example GET
    /// api/badge/GetBadgeTemplates?bventId=...&amp;keywords=...
    /// </summary>
    [RoutePrefix("api/badge")]
    public class BadgeController : BaseApiController
    {
        private readonly IBadgeService _badgeService;

        public BadgeController(IBadgeService badgeService)
        {
            _badgeService = badgeService;
        }

        /// <summary>
        /// keywords defaults to an empty string when the query omits it.
        /// </summary>
        [HttpGet]
        [Route("GetBadgeTemplates")]
        public async Task<IHttpActionResult> GetBventBadgeTemplatesAsync(string bventId, string keywords = "")
        {
            var templates = await _badgeService.GetBventBadgetTemplatesAsync(bventId, keywords);
            return this.Ok(templates);
        }

        /// <summary>
        /// Deletion is exposed as a GET that takes templateId from the query string.
        /// </summary>
        [HttpGet]
        [Route("DeleteBadgeTemplate")]
        public async Task<IHttpActionResult> DeleteBadgeTemplateAsync(string templateId)
        {
            var ok = await _badgeService.DeleteBadgeTemplate(templateId);
            // The service result comes back with status 200 whatever its value, so callers must
            // check the body rather than the status.
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("SaveBadgeTemplate")]
        public async Task<IHttpActionResult> SaveBadgeTemplateAsync([FromBody] BadgeTemplate badgeTemplate)
        {
            var ok = await _badgeService.SaveBadgeTemplate(badgeTemplate);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("GetBadgeTemplate")]
        public async Task<IHttpActionResult> GetBadgeTemplateAsync(string templateId)
        {
            var template = await _badgeService.GetBadgeTemplate(templateId);
            return this.Ok(template);
        }

        [HttpGet]
        [Route("GetDiffBadgeCount")]
        public async Task<IHttpActionResult> GetDiffBadgeCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            // An omitted lastUpdateTime binds as null and is passed to the service as null.
            var count = await _badgeService.GetDiffBadgeCountAsync(bventId, lastUpdateTime);
            return this.Ok(count);
        }

        [HttpPost]
        [Route("UpdateBadgeTemplateIsPersonCode")]
        public async Task<IHttpActionResult> UpdateBadgeTemplateIsPersonCodeAsync([FromBody] BadgeTemplate badgeTemplate)
        {
            // Only Id and IsPersonCode are read from the posted template; its other fields are
            // ignored.
            var ok = await _badgeService.UpdateBadgeTemplateIsPersonCodeAsync(badgeTemplate.Id, badgeTemplate.IsPersonCode);
            return this.Ok(ok);
        }
    }
}
