/*
 * Declares the print endpoints of the local client service as a WebApiClient interface whose
 * generated proxy turns each method into one request under /api/Print. It covers four areas.
 * Single print records are saved and looked up by attendee or certification code. Exhibitor
 * certificate print records are paged per event. Print tasks and their items are scoped to an
 * event id carried in the route. Outside print tasks can be listed while waiting, given a new
 * status and linked to a print task id. Methods returning ITask and Task can both be awaited;
 * ITask is the library's own request type.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// Paging methods here take the page number and size as route segments, not query values. For
    /// example, GetPaginatedPringTasksAsync with bventId "e1", pageIndex 2 and pageSize 20 calls
    /// /api/Print/e1/PrintTask/2/20. keyWords in GetExhibitorPrintRecordDetialRecordsAsync is
    /// marked PathQuery but has no placeholder, so it is appended as a query value. In the two
    /// outside-task updates, taskId fills the route and the status or related task id string is
    /// marked JsonContent, so it is sent in the body as a JSON string literal.
    /// </summary>
    public interface IPrintClientApi : ILocalClientApi
    {
        /// <summary>
        /// 保存打印记录
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        [HttpPost("/api/Print/SavePrintRecord")]
        ITask<bool> SavePrintRecordAsync([JsonContent]PrintRecordDetail record);

        /// <summary>
        /// 获取参会人的打印记录
        /// </summary>
        /// <param name="attendeeId"></param>
        ///<returns></returns>
        [HttpGet("/api/Print/GetAttendeePrintRecords/{attendeeId}")]
        ITask<List<PrintRecordDetail>> GetAttendeePrintRecordsAsync(string attendeeId);

        /// <summary>
        /// 获取印花记录的打印记录
        /// </summary>
        /// <param name="certificationCode"></param>
        ///<returns></returns>
        [HttpGet("/api/Print/GetPrintRecordDetialByCertificationNo/{certificationCode}")]
        ITask<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string certificationCode);

        #region 证书打印

        /// <summary>
        /// 获取展商的打印记录
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="keyWords"></param>
        /// <returns></returns>
        [HttpGet("/api/Print/{bventId}/GetExhibitorPrintRecordDetialRecords/{pageIndex}/{pageSize}")]
        ITask<PaginatedItemsBody<PrintRecordDetail>> GetExhibitorPrintRecordDetialRecordsAsync(string bventId, int pageIndex, int pageSize, [PathQuery]string keyWords);
        
        /// <summary>
        /// 获取印花记录的打印记录(证书)
        /// </summary>
        /// <param name="certificationCode"></param>
        ///<returns></returns>
        [HttpGet("/api/Print/GetPrintRecordDetialByCertificationNo/{bventId}/{certificationCode}")]
        ITask<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string bventid, string certificationCode);


        #endregion

        #region 新打印任务

        /// <summary>
        /// Reads one print task, with the event id and task id both filling the route; bventId "e1"
        /// and taskId "t9" give GET /api/Print/e1/PrintTask/t9. The paged list under the same
        /// prefix takes two segments after PrintTask, and Add, Update and UpdateItem are POST
        /// routes. This single-segment GET is therefore the call here that returns one whole
        /// PrintTask by id.
        /// </summary>
        [HttpGet("/api/Print/{bventId}/PrintTask/{taskId}")]
        ITask<PrintTask> GetPrintTaskDetailAsync(string bventId,string taskId);

        /// <summary>
        /// 保存打印任务信息
        /// </summary>
        /// <param name="task"></param>
        [HttpPost("/api/Print/{bventId}/PrintTask/Add")]
        ITask<PrintTask> AddPrintTaskAsync(string bventId,[JsonContent]PrintTask task);


        /// <summary>
        /// 保存打印任务信息
        /// </summary>
        /// <param name="task"></param>
        [HttpPost("/api/Print/{bventId}/PrintTask/Update")]
        ITask<bool> UpdatePrintTaskAsync(string bventId, [JsonContent] PrintTask task);


        /// <summary>
        /// 更新任务项
        /// </summary>
        /// <param name="detail"></param>
        [HttpPost("/api/Print/{bventId}/PrintTask/UpdateItem")]
        ITask<bool> UpdatePrintTaskItemStatusAsync(string bventId, [JsonContent]PrintTaskItem detail);


        /// <summary>
        /// 获取打印任务分页信息
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [HttpGet("/api/Print/{bventId}/PrintTask/{pageIndex}/{pageSize}")]
        ITask<PaginatedItemsBody<PrintTask>> GetPaginatedPringTasksAsync(string bventId,int pageIndex, int pageSize);

        /// <summary>
        /// 批量更新打印状态
        /// </summary>
        /// <param name="taskIds"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [HttpPost("/api/Print/{bventId}/PrintTask/BatchUpdateStatus/{status}")]
        Task<bool> BatchUpdatePrintTaskStatusAsync(string bventId,[JsonContent]List<string> taskIds, string status);

        #endregion

        #region 外置打印服务

        /// <summary>
        /// 获取等待打印的外置打印任务
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/Print/GetOutSideWaitPrintTasks")]
        Task<IEnumerable<OutSidePrintTask>> GetOutSideWaitPrintTasksAsync();

        /// <summary>
        /// 更新外置打印任务状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [HttpPost("/api/Print/UpdateOutSidePrintTaskStatus/{taskId}")]
        Task<bool> UpdateOutSidePrintTaskStatusAsync(string taskId,[JsonContent]string status);

        /// <summary>
        /// 更新外置任务实际打印任务Id
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="relPrintTaskId"></param>
        /// <returns></returns>
        [HttpPost("/api/Print/UpdateOutSidePrintTaskRelPrintTaskId/{taskId}")]
        Task<bool> UpdateOutSidePrintTaskRelPrintTaskIdAsync(string taskId,[JsonContent] string relPrintTaskId);

        #endregion
    }
}
