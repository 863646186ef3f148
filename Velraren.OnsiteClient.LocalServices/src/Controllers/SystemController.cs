/*
 * Handles run mode switching, organization switching and planner organization listing under
 * api/system. The two switch calls use the ClientToken taken from BaseApiController, and each
 * ISystemService result is returned through Ok.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/system")]
    public class SystemController : BaseApiController
    {
        private readonly ISystemService _systemService;

        public SystemController(ISystemService systemService)
        {
            _systemService = systemService;
        }

        /// <summary>
        /// 切换运行模式（本地用户即 ClientToken，见 ClientAuthenticationFilter）
        /// </summary>
        [HttpGet]
        [Route("SwitchRunMode/{model}")]
        public async Task<IHttpActionResult> SwitchRunModelAsync(RunModel model)
        {
            // The switch is applied for the token taken from the base controller, not for any user
            // named in the request.
            var ok = await _systemService.SwitchRunModelAsync(this.ClientToken, model);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("SwitchOrganization/{orgId}")]
        public async Task<IHttpActionResult> SwitchOrganizationAsync(string orgId)
        {
            // The organization id comes from the route and is paired with the same ClientToken as
            // the run mode switch.
            var ok = await _systemService.SwitchOrganizationAsync(this.ClientToken, orgId);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("GetPlannerOrgs")]
        public async Task<IHttpActionResult> GetPlannerOrgsAsync()
        {
            // Mapped to POST although no body is read; the organizations come straight from the
            // service.
            var orgs = await _systemService.GetPlannerOrgsAsync();
            return this.Ok(orgs);
        }
    }
}
