/*
 * Serves device-level endpoints under api/devices: saving a check-in device report, checking for
 * an upgrade package and reading the server time. Each goes through the device service.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/devices")]
    public class DevicesController : BaseApiController
    {
        private readonly IDeviceService _deviceService;

        public DevicesController(IDeviceService deviceService)
        {
            _deviceService = deviceService;
        }

        // the device's offline report follows the logout, when no local user is signed in any more
        [AllowAnonymous]
        [HttpPost]
        [Route("SaveCheckinDevice")]
        public async Task<IHttpActionResult> SaveCheckinDeviceAsync([FromBody] CheckinDevice device)
        {
            // AllowAnonymous appears only on this action in this controller, so the other two
            // actions keep whatever authorization the rest of the API applies.
            var saved = await _deviceService.SaveCheckinDeviceAsync(device);
            return this.Ok(saved);
        }

        [HttpGet]
        [Route("CheckUpgradePackage/{type}/{version}")]
        public async Task<IHttpActionResult> CheckUpgradePackageAsync(string type, string version)
        {
            // Both type and version are path segments, e.g. api/devices/CheckUpgradePackage/t/v,
            // and the service's upgrade result is returned as it is.
            var upgradeVersion = await _deviceService.CheckUpgradePackageAsync(type, version);
            return this.Ok(upgradeVersion);
        }

        [HttpGet]
        [Route("ServerTime")]
        public async Task<IHttpActionResult> GetServerTimeAsync()
        {
            // The time is read through the service and returned unchanged.
            var serverTime = await _deviceService.GetServerTimeAsync();
            return this.Ok(serverTime);
        }
    }
}
