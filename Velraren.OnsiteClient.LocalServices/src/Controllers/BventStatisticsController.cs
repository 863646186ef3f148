/*
 * Serves check-in and attendance statistics under api/BventStatistics. The work is split between
 * the delivery service, which answers the two GET summaries for the base controller's BventId, and
 * the statistics service, which answers the POST queries. Actions taking a
 * GetOnsiteStatisticsRequest body forward its BventId, TimeFrom and TimeTo unchanged.
 * AllStatistics is the only one that accepts a missing body.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/BventStatistics")]
    public class BventStatisticsController : BaseApiController
    {
        /// <summary>
        /// Handles the check-in point progress query and every action that takes a statistics
        /// request body.
        /// </summary>
        private readonly IBventStatisticsService _bventStatisticsService;
        /// <summary>
        /// Used only for the two event-wide GET statistics.
        /// </summary>
        private readonly IDeliveryService _deliveryService;

        public BventStatisticsController(IBventStatisticsService bventStatisticsService, IDeliveryService deliveryService)
        {
            _bventStatisticsService = bventStatisticsService;
            _deliveryService = deliveryService;
        }

        [HttpGet]
        [Route("BventCheckinStatistics")]
        public async Task<IHttpActionResult> GetBventCheckinStatisticsAsync()
        {
            var statistics = await _deliveryService.GetBventCheckInStatisticsAsync(this.BventId);
            return this.Ok(statistics);
        }

        [HttpGet]
        [Route("BventAttendStatistics")]
        public async Task<IHttpActionResult> GetBventAttendStatisticsAsync()
        {
            var statistics = await _deliveryService.GetBventAttendStatisticsAsync(this.BventId);
            return this.Ok(statistics);
        }

        [HttpPost]
        [Route("CheckinPointCheckinProgressStatistics")]
        public async Task<IHttpActionResult> GetCheckinPointCheckinProgressStatisticsAsync(string checkinPointId)
        {
            // POST with no body: checkinPointId is bound from the query string and combined with
            // the base controller's BventId.
            var statistics = await _bventStatisticsService.GetCheckinPointCheckinProgressStatisticsAsync(this.BventId, checkinPointId);
            return this.Ok(statistics);
        }

        [HttpPost]
        [Route("OnsiteAttendeeStatistics")]
        public async Task<IHttpActionResult> GetOnsiteAttendeeStatisticsAsync([FromBody] GetOnsiteStatisticsRequest request)
        {
            // This action and the three after it read request.BventId directly, so they need a
            // JSON body; unlike AllStatistics they have no fallback to the base controller's
            // BventId.
            var statistics = await _bventStatisticsService.GetOnsiteAttendeeStatisticsAsync(request.BventId, request.TimeFrom, request.TimeTo);
            return this.Ok(statistics);
        }

        [HttpPost]
        [Route("OnsiteExhibitorStatistics")]
        public async Task<IHttpActionResult> GetOnsiteExhibitorStatisticsAsync([FromBody] GetOnsiteStatisticsRequest request)
        {
            // Same request shape and pass-through as the attendee variant, routed to the exhibitor
            // statistics.
            var statistics = await _bventStatisticsService.GetOnsiteExhibitorStatisticsAsync(request.BventId, request.TimeFrom, request.TimeTo);
            return this.Ok(statistics);
        }

        [HttpPost]
        [Route("GetCategStatsOfAttendee")]
        public async Task<IHttpActionResult> GetCategStatsOfAttendeeAsync([FromBody] GetOnsiteStatisticsRequest request)
        {
            // The time window from the body is forwarded as is; both TimeFrom and TimeTo go to the
            // service unchanged.
            var statistics = await _bventStatisticsService.GetCategStatsOfAttendeeAsync(request.BventId, request.TimeFrom, request.TimeTo);
            return this.Ok(statistics);
        }

        [HttpPost]
        [Route("GetCategStatsOfExhibitor")]
        public async Task<IHttpActionResult> GetCategStatsOfExhibitorAsync([FromBody] GetOnsiteStatisticsRequest request)
        {
            var statistics = await _bventStatisticsService.GetCategStatsOfExhibitorAsync(request.BventId, request.TimeFrom, request.TimeTo);
            return this.Ok(statistics);
        }

        /// <summary>
        /// With a null body, request?.BventId is null, so the base controller's BventId is used and
        /// both times pass as null. A body with BventId "a" queries event "a" even when another
        /// event is selected, and a body with BventId missing still falls back to BventId.
        /// </summary>
        [HttpPost]
        [Route("AllStatistics")]
        public async Task<IHttpActionResult> GetAllStatisticsAsync([FromBody] GetOnsiteStatisticsRequest request)
        {
            //签到统计监视器发送空请求：取客户端选中的活动
            var statistics = await _bventStatisticsService.GetAllStatisticsAsync(request?.BventId ?? this.BventId, request?.TimeFrom, request?.TimeTo);
            return this.Ok(statistics);
        }
    }
}
