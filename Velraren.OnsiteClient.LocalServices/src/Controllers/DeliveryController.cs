/*
 * Exposes check-in and item delivery operations under api/delivery. These include scan search,
 * online and offline check-in, offline group check-in, record and log searches, and delivery of
 * items to attendees. Each action awaits the delivery service and returns its result in a 200 OK.
 * Many scope the work to the base controller's BventId rather than an id in the request.
 * SearchCheckin alone makes two calls in sequence, searching first and then writing a scan log
 * from that result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/delivery")]
    public class DeliveryController : BaseApiController
    {
        /// <summary>
        /// The only dependency; every action here goes through it.
        /// </summary>
        private readonly IDeliveryService _deliveryService;

        public DeliveryController(IDeliveryService deliveryService)
        {
            _deliveryService = deliveryService;
        }

        [HttpPost]
        [Route("OffLineCheckIn")]
        public async Task<IHttpActionResult> OffLineCheckInAsync([FromBody] OffLineScanRecord record)
        {
            // No BventId is added here, so the service works only from the record in the body.
            var result = await _deliveryService.OffLineCheckInAsync(record);
            return this.Ok(result);
        }

        [HttpPost]
        [Route("SearchCheckin")]
        public async Task<IHttpActionResult> SearchCheckinAsync([FromBody] ScanRecord scanRecord)
        {
            // The search must finish first because CreateScanLogAsync records its result; if the
            // search throws, no log is written and the exception propagates.
            var result = await _deliveryService.SearchCheckinAsync(scanRecord);
            //每次扫码记一条扫码日志(扫码日志列表与 ScanLogPush 的来源)
            await _deliveryService.CreateScanLogAsync(this.BventId, result);
            // The same result that was logged is returned to the client.
            return this.Ok(result);
        }

        [HttpPost]
        [Route("SingleCheckin")]
        public async Task<IHttpActionResult> SingleCheckinAsync([FromBody] SingleCheckinCommand command)
        {
            // The event comes from BventId and the check-in details from the command body.
            var result = await _deliveryService.SingleCheckinAsync(this.BventId, command);
            return this.Ok(result);
        }

        [HttpPost]
        [Route("CheckinQuickSearch")]
        public async Task<IHttpActionResult> CheckinQuickSearchAsync([FromBody] ScanRecord scanRecord)
        {
            // No event id is added; CheckinQuickSearchOnline takes the same ScanRecord input
            // through a separate service method.
            var result = await _deliveryService.CheckinQuickSearchAsync(scanRecord);
            return this.Ok(result);
        }

        [HttpPost]
        [Route("SearchOffLineScanRecordGroup")]
        public async Task<IHttpActionResult> SearchOffLineScanRecordGroupAsync(int pageNo, int pageSize, [FromBody] OffLineCheckinGroupQuery query)
        {
            var items = await _deliveryService.SearchOffLineScanRecordGroupAsync(this.BventId, pageNo, pageSize, "");
            return this.Ok(items);
        }

        [HttpPost]
        [Route("SearchScanLog")]
        public async Task<IHttpActionResult> SearchScanLogAsync(int pageNo, int pageSize, [FromBody] ScanLogQuery query)
        {
            // Paging comes from the query string and the filters from the ScanLogQuery body; the
            // event is always BventId.
            var items = await _deliveryService.SearchScanLogAsync(pageNo, pageSize, this.BventId, query);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("GetAllOfflineScanDate")]
        public async Task<IHttpActionResult> GetAllOfflineScanDateAsync()
        {
            // POST with no parameters; returns the offline scan dates the service holds for the
            // current event.
            var dates = await _deliveryService.GetAllOfflineScanDateAsync(this.BventId);
            return this.Ok(dates);
        }

        [HttpPost]
        [Route("CheckInByOfflineGroup")]
        public async Task<IHttpActionResult> CheckInByOfflineGroupAsync([FromBody] List<string> groupIds)
        {
            // The body is a JSON array of offline group ids, checked in against BventId; the
            // service's outcome is returned.
            var ok = await _deliveryService.CheckInByOfflineGroupAsync(this.BventId, groupIds);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("CheckinQuickSearchOnline")]
        public async Task<IHttpActionResult> CheckinQuickSearchOnlineAsync([FromBody] ScanRecord scanRecord)
        {
            var result = await _deliveryService.CheckinQuickSearchOnlineAsync(scanRecord);
            return this.Ok(result);
        }

        [HttpGet]
        [Route("DeliveryRecords/{attendeeId}")]
        public async Task<IHttpActionResult> GetDeliveryRecordsAsync(string attendeeId)
        {
            // attendeeId is a path segment, e.g. api/delivery/DeliveryRecords/a1, and the event
            // comes from BventId.
            var records = await _deliveryService.GetDeliveryRecordsAsync(this.BventId, attendeeId);
            return this.Ok(records);
        }

        [HttpGet]
        [Route("GetAttendeeSkuItems/{attendeeId}")]
        public async Task<IHttpActionResult> GetAttendeeSkuItemsAsync(string attendeeId)
        {
            // Sku items for one attendee within the current event, with the attendee id taken from
            // the path.
            var items = await _deliveryService.GetAttendeeSkuItemsAsync(this.BventId, attendeeId);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("SearchDeliveryRecords")]
        public async Task<IHttpActionResult> SearchDeliveryRecordsAsync(int pageNo, int pageSize, string keyWords, [FromBody] DeliveryRecordQuery query)
        {
            // keyWords comes from the query string alongside the paging values, while the
            // structured filters come from the body.
            var items = await _deliveryService.SearchDeliveryRecordsAsync(this.BventId, pageNo, pageSize, keyWords, query);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("DeliveryAttendeeItems")]
        public async Task<IHttpActionResult> DeliverAttendeeItemsAsync([FromBody] DeliveryAttendeeItemsCommand command)
        {
            // No BventId is added here, unlike most actions in this controller, so the command
            // body alone describes the delivery.
            var record = await _deliveryService.DeliveryAttendeeItemsAsync(command);
            return this.Ok(record);
        }

        [HttpPost]
        [Route("GetSignedAttendees")]
        public async Task<IHttpActionResult> GetSignedAttendeesAsync([FromBody] CheckinPointAttendeeQuery query)
        {
            // The query body is passed through with no event id added.
            var items = await _deliveryService.GetSignedAttendeesAsync(query);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("GetOnsiteAttendees")]
        public async Task<IHttpActionResult> GetOnsiteAttendeesAsync(int pageNo, int pageSize, string checkinPointId, bool onsite, string keywords)
        {
            // All filters, including the onsite flag, are bound from the query string even though
            // this is a POST.
            var items = await _deliveryService.GetOnsiteAttendeesAsync(pageNo, pageSize, this.BventId, checkinPointId, onsite, keywords);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("SearchCheckinRecord")]
        public async Task<IHttpActionResult> SearchCheckinRecordAsync(int pageNo, int pageSize, [FromBody] CheckinRecordQuery query)
        {
            var items = await _deliveryService.SearchCheckinRecordAsync(pageNo, pageSize, this.BventId, query);
            return this.Ok(items);
        }

        [HttpGet]
        [Route("GetNeedUploadCheckinRecordCount")]
        public async Task<IHttpActionResult> GetNeedUploadCheckinRecordCountAsync()
        {
            // Returns the service's count of check-in records awaiting upload for the current
            // event.
            var count = await _deliveryService.GetNeedUploadCheckinRecordCountAsync(this.BventId);
            return this.Ok(count);
        }

        [HttpGet]
        [Route("GetCheckinRecordByAttendeeId")]
        public async Task<IHttpActionResult> GetCheckinRecordByAttendeeIdAsync(string attendeeId, string direction, string checkinPointId)
        {
            // All three values come from the query string and no event is passed, so the lookup is
            // driven by attendee, direction and point only.
            var records = await _deliveryService.GetCheckinRecordByAttendeeIdAsync(attendeeId, direction, checkinPointId);
            return this.Ok(records);
        }

        [HttpPost]
        [Route("SearchTemperatureRecord")]
        public async Task<IHttpActionResult> SearchTemperatureRecordAsync(int pageNo, int pageSize, [FromBody] TemperatureRecordQuery query)
        {
            // Same pattern as the other record searches: paging in the query string, filters in
            // the body, event from BventId.
            var items = await _deliveryService.SearchTemperatureRecordAsync(pageNo, pageSize, this.BventId, query);
            return this.Ok(items);
        }

        /// <summary>
        /// 批量获取与会者的签到时间
        /// </summary>
        [HttpPost]
        [Route("GetAttendeeCheckinTime")]
        public async Task<IHttpActionResult> GetAttendeeCheckinTimeAsync([FromBody] List<string> attendeeIds)
        {
            // The attendee ids are a JSON array body and no event id is added; the times are
            // returned as the service maps them.
            var checkinTimes = await _deliveryService.GetAttendeeCheckinTimeAsync(attendeeIds);
            return this.Ok(checkinTimes);
        }
    }
}
