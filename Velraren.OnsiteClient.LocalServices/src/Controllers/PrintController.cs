/*
 * Exposes print records, certificate print lookups, print tasks and outside print tasks as HTTP
 * endpoints under api/Print. Each action awaits one IPrintService call and returns its result
 * unchanged through Ok. The service comes in through the constructor from the Autofac container
 * built in LocalApiHost. Routes without a bventId segment use the BventId supplied by
 * BaseApiController, while the others take the event from the URL. Because of that, two
 * GetPrintRecordDetialByCertificationNoAsync overloads reach the same service method by different
 * routes. Actions do not check their arguments themselves, and exceptions reach the global
 * exception filter the host registers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/Print")]
    public class PrintController : BaseApiController
    {
        private readonly IPrintService _printService;

        public PrintController(IPrintService printService)
        {
            _printService = printService;
        }

        #region 打印记录

        [HttpPost]
        [Route("SavePrintRecord")]
        public async Task<IHttpActionResult> SavePrintRecordAsync([FromBody] PrintRecordDetail record)
        {
            // The record is read from the JSON body, and the service's insert result is sent back,
            // not the record itself.
            var ok = await _printService.InsertPrintRecordAsync(record);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("GetAttendeePrintRecords/{attendeeId}")]
        public async Task<IHttpActionResult> GetAttendeePrintRecordsAsync(string attendeeId)
        {
            // The event is taken from BventId on BaseApiController, not from the URL, so only the
            // attendee id comes from the route.
            var records = await _printService.GetAttendeePrintRecordsAsync(this.BventId, attendeeId);
            return this.Ok(records);
        }

        [HttpGet]
        [Route("GetPrintRecordDetialByCertificationNo/{certificationCode}")]
        public async Task<IHttpActionResult> GetPrintRecordDetialByCertificationNoAsync(string certificationCode)
        {
            // Same service call as the bventId overload below; here the event comes from the base
            // controller instead of a route segment.
            var record = await _printService.GetPrintRecordDetialByCertificationNoAsync(this.BventId, certificationCode);
            return this.Ok(record);
        }

        #endregion

        #region 证书打印

        [HttpGet]
        [Route("{bventId}/GetExhibitorPrintRecordDetialRecords/{pageIndex}/{pageSize}")]
        public async Task<IHttpActionResult> GetExhibitorPrintRecordDetialRecordsAsync(string bventId, int pageIndex, int pageSize, string keyWords)
        {
            // pageIndex and pageSize come from the route, but keyWords is not in the template, so
            // Web API binds it from the query string, and it is null when omitted.
            var items = await _printService.GetExhibitorPrintRecordDetialRecordsAsync(bventId, pageIndex, pageSize, keyWords);
            return this.Ok(items);
        }

        [HttpGet]
        [Route("GetPrintRecordDetialByCertificationNo/{bventId}/{certificationCode}")]
        public async Task<IHttpActionResult> GetPrintRecordDetialByCertificationNoAsync(string bventId, string certificationCode)
        {
            // The event id comes from the route, which keeps this route distinct from the earlier
            // one that has only a certificationCode segment.
            var record = await _printService.GetPrintRecordDetialByCertificationNoAsync(bventId, certificationCode);
            return this.Ok(record);
        }

        #endregion

        #region 新打印任务

        [HttpGet]
        [Route("{bventId}/PrintTask/{taskId}")]
        public async Task<IHttpActionResult> GetPrintTaskDetailAsync(string bventId, string taskId)
        {
            var task = await _printService.GetPrintTaskDetailAsync(bventId, taskId);
            return this.Ok(task);
        }

        [HttpPost]
        [Route("{bventId}/PrintTask/Add")]
        public async Task<IHttpActionResult> AddPrintTaskAsync(string bventId, [FromBody] PrintTask task)
        {
            var added = await _printService.AddPrintTaskAsync(bventId, task);
            return this.Ok(added);
        }

        [HttpPost]
        [Route("{bventId}/PrintTask/Update")]
        public async Task<IHttpActionResult> UpdatePrintTaskAsync(string bventId, [FromBody] PrintTask task)
        {
            var ok = await _printService.UpdatePrintTaskAsync(bventId, task);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("{bventId}/PrintTask/UpdateItem")]
        public async Task<IHttpActionResult> UpdatePrintTaskItemStatusAsync(string bventId, [FromBody] PrintTaskItem detail)
        {
            var ok = await _printService.UpdatePrintTaskItemAsync(bventId, detail);
            return this.Ok(ok);
        }

        [HttpGet]
        [Route("{bventId}/PrintTask/{pageIndex}/{pageSize}")]
        public async Task<IHttpActionResult> GetPaginatedPringTasksAsync(string bventId, int pageIndex, int pageSize)
        {
            var items = await _printService.GetPaginatedPringTasksAsync(bventId, pageIndex, pageSize);
            return this.Ok(items);
        }

        [HttpPost]
        [Route("{bventId}/PrintTask/BatchUpdateStatus/{status}")]
        public async Task<IHttpActionResult> BatchUpdatePrintTaskStatusAsync(string bventId, [FromBody] List<string> taskIds, string status)
        {
            // The task ids arrive as a JSON list in the body and the single status comes from the
            // route, so one call applies the same status to every listed task.
            var ok = await _printService.BatchUpdatePrintTaskStatusAsync(bventId, taskIds, status);
            return this.Ok(ok);
        }

        #endregion

        #region 外置打印服务

        [HttpGet]
        [Route("GetOutSideWaitPrintTasks")]
        public async Task<IHttpActionResult> GetOutSideWaitPrintTasksAsync()
        {
            // Waiting outside tasks are looked up for the BventId of the base controller, so the
            // caller passes no event.
            var tasks = await _printService.GetOutSideWaitPrintTasksAsync(this.BventId);
            return this.Ok(tasks);
        }

        [HttpPost]
        [Route("UpdateOutSidePrintTaskStatus/{taskId}")]
        public async Task<IHttpActionResult> UpdateOutSidePrintTaskStatusAsync(string taskId, [FromBody] string status)
        {
            // Because status is a [FromBody] string, the body must be a quoted JSON string, not a
            // form field or an object; the task id comes from the route.
            var ok = await _printService.UpdateOutSidePrintTaskStatusAsync(taskId, status);
            return this.Ok(ok);
        }

        [HttpPost]
        [Route("UpdateOutSidePrintTaskRelPrintTaskId/{taskId}")]
        public async Task<IHttpActionResult> UpdateOutSidePrintTaskRelPrintTaskIdAsync(string taskId, [FromBody] string relPrintTaskId)
        {
            // The related print task id is read from the body as a quoted JSON string, in the same
            // way as the status above.
            var ok = await _printService.UpdateOutSidePrintTaskRelPrintTaskIdAsync(taskId, relPrintTaskId);
            return this.Ok(ok);
        }

        #endregion
    }
}
