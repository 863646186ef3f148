/*
 * Serves external screen style templates under api/screen, covering listing, loading, deleting,
 * building a default template for a given size, saving, name checks and a change count. Each
 * action forwards to IExternalScreenService and returns the result through Ok.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/screen")]
    public class ScreenController : BaseApiController
    {
        private readonly IExternalScreenService _externalScreenService;

        public ScreenController(IExternalScreenService externalScreenService)
        {
            _externalScreenService = externalScreenService;
        }

        [HttpGet]
        [Route("{bventId}/Templates/{screenType?}")]
        public async Task<IHttpActionResult> GetScreenStyleTemplatesAsync(string bventId, string screenType = "")
        {
            // The screenType segment is optional; when the URL ends after Templates, the default
            // empty string is what reaches the service.
            var templates = await _externalScreenService.GetScreenStyleTemplatesAsync(bventId, screenType);
            return this.Ok(templates);
        }

        [HttpGet]
        [Route("{bventId}/DeleteTemplate/{templateId}")]
        public async Task<IHttpActionResult> DeleteTemplateAsync(string bventId, string templateId)
        {
            // Deletion is mapped to HttpGet, so a plain GET of this URL deletes the template.
            var ok = await _externalScreenService.DeleteTemplateAsync(bventId, templateId);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("{templateId}")]
        public async Task<IHttpActionResult> GetScreenTemplateAsync(string templateId)
        {
            // The route is a single segment under api/screen, so any one-segment path not claimed
            // by a more specific route is treated as a template id.
            var template = await _externalScreenService.GetScreenStyleTemplateAsync(templateId);
            return this.Ok(template);
        }

        [HttpGet]
        [Route("{bventId}/InitNewTemplate/{screenType}/{width}/{height}")]
        public async Task<IHttpActionResult> InitNewScreenTemplateAsync(string bventId, string screenType, int width, int height)
        {
            // Width and height are bound from the route as integers and passed, with the event and
            // screen type, to GetDefaultScreenTemplateAsync.
            var template = await _externalScreenService.GetDefaultScreenTemplateAsync(bventId, screenType, width, height);
            return this.Ok(template);
        }

        [HttpPost]
        [Route("{bventId}/CreateOrUpdate")]
        public async Task<IHttpActionResult> CreateOrUpdateTemplateAsync(string bventId, [FromBody] ScreenStyleTemplate template)
        {
            var saved = await _externalScreenService.CreateOrUpdateScreenTemplateAsync(bventId, template);
            return this.Ok(saved);
        }

        [HttpPost]
        [Route("{bventId}/IsExistName")]
        public async Task<IHttpActionResult> IsExistTemplateNameAsync(string bventId, [FromBody] IsExitsTemplateNameRequest request)
        {
            // Only TemplateName and ExcludeTemplateId from the body object are passed on to the
            // service.
            var exists = await _externalScreenService.IsExistNameAsync(bventId, request.TemplateName, request.ExcludeTemplateId);
            return this.Ok(exists);
        }

        [HttpGet]
        [Route("GetDiffExternalScreenCount")]
        public async Task<IHttpActionResult> GetDiffExternalScreenCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            // Neither bventId nor lastUpdateTime appears in the route, so both are bound from the
            // query string; an absent lastUpdateTime arrives as null.
            var count = await _externalScreenService.GetDiffExternalScreenCountAsync(bventId, lastUpdateTime);
            return this.Ok(count);
        }
    }
}
