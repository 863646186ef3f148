/*
 * Manages gate devices and their logs under api/gate. Gate reads and writes go to the gate
 * service, while log writes and paging go to the gate log service. Add, update, delete and status
 * changes all take a whole Gate in the JSON body. The add actions return the service's new id, and
 * the others return the service's result. No action passes an event id to either service.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/gate")]
    public class GateController : BaseApiController
    {
        /// <summary>
        /// Serves every gate action except the two log actions.
        /// </summary>
        private readonly IDeviceGateService _deviceGateService;
        /// <summary>
        /// Used only by AddGateLog and GetPaginatedGateLogs.
        /// </summary>
        private readonly IDeviceGateLogService _deviceGateLogService;

        public GateController(IDeviceGateService deviceGateService, IDeviceGateLogService deviceGateLogService)
        {
            _deviceGateService = deviceGateService;
            _deviceGateLogService = deviceGateLogService;
        }

        [HttpGet]
        [Route("GetList")]
        public async Task<IHttpActionResult> GetListAsync()
        {
            var gates = await _deviceGateService.GetListAsync();
            return this.Ok(gates);
        }

        [HttpGet]
        [Route("GetById")]
        public async Task<IHttpActionResult> GetByIdAsync(string id)
        {
            var gate = await _deviceGateService.GetByIdAsync(id);
            return this.Ok(gate);
        }

        [HttpGet]
        [Route("GetByIp")]
        public async Task<IHttpActionResult> GetByIpAsync(string ip)
        {
            // Looks a gate up by the ip string from the query string, as an alternative to lookup
            // by id.
            var gate = await _deviceGateService.GetByIpAsync(ip);
            return this.Ok(gate);
        }

        [HttpPost]
        [Route("AddGate")]
        public async Task<IHttpActionResult> AddGateAsync([FromBody] Gate gate)
        {
            var id = await _deviceGateService.AddGateAsync(gate);
            return this.Ok(id);
        }

        [HttpPost]
        [Route("UpdateGate")]
        public async Task<IHttpActionResult> UpdateGateAsync([FromBody] Gate gate)
        {
            var ok = await _deviceGateService.UpdateGateAsync(gate);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("DeleteGate")]
        public async Task<IHttpActionResult> DeleteGateAsync([FromBody] Gate gate)
        {
            // Deletion receives the whole gate object from the body, not just an id.
            var ok = await _deviceGateService.DeleteGateAsync(gate);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("UpdateGateStatus")]
        public async Task<IHttpActionResult> UpdateGateStatusAsync([FromBody] Gate gate)
        {
            // Status updates reuse the full Gate body; which fields change is left to the service.
            var ok = await _deviceGateService.UpdateGateStatusAsync(gate);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("InitAllGateStatus")]
        public async Task<IHttpActionResult> InitAllGateStatusAsync()
        {
            // Takes no input, so the service alone decides how every gate's status is initialised.
            var ok = await _deviceGateService.InitAllGateStatusAsync();
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("AddGateLog")]
        public async Task<IHttpActionResult> AddGateLogAsync([FromBody] GateLog gateLog)
        {
            var id = await _deviceGateLogService.AddGateLogAsync(gateLog);
            return this.Ok(id);
        }

        [HttpGet]
        [Route("GetPaginatedGateLogs")]
        public async Task<IHttpActionResult> GetPaginatedGateLogsAsync(int pageNo, int pageSize)
        {
            // Log paging takes no event or gate filter; only the page values from the query string
            // reach the service.
            var items = await _deviceGateLogService.GetPaginatedGateLogsAsync(pageNo, pageSize);
            return this.Ok(items);
        }
    }
}
