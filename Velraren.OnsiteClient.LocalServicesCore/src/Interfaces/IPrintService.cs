using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Entity.Requests.BadgePrint;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    /// <summary>
    /// 打印记录
    /// </summary>
    public interface IPrintService : IBaseService<PrintRecordDetail>
    {
        #region 打印记录

        /// <summary>
        /// 保存证件打印记录
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        Task<bool> InsertPrintRecordAsync(PrintRecordDetail record);

        /// <summary>
        /// 查询参会者的打印记录
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        Task<List<PrintRecordDetail>> GetAttendeePrintRecordsAsync(string bventId,string attendeeId);

        /// <summary>
        /// 查询证件编号的打印记录
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="certificationCode"></param>
        /// <returns></returns>
        Task<PrintRecordDetail> GetPrintRecordDetialByCertificationNoAsync(string bventId, string certificationCode);

        #endregion

        #region 打印任务

        /// <summary>
        /// 添加打印任务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="task"></param>
        /// <returns></returns>
        Task<PrintTask> AddPrintTaskAsync(string bventId, PrintTask task);

        /// <summary>
        /// 异步更新数据状态
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="task"></param>
        /// <returns></returns>
        Task<bool> UpdatePrintTaskAsync(string bventId,PrintTask task);

        /// <summary>
        /// 获取打印任务打印任务实体
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        Task<PrintTask> GetPrintTaskDetailAsync(string bventId,string taskId);

        /// <summary>
        /// 更新打印任务明细状态
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        Task<bool> UpdatePrintTaskItemAsync(string bventId, PrintTaskItem detail);

        /// <summary>
        /// 分页查询打印任务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<PrintTask>> GetPaginatedPringTasksAsync(string bventId, int pageIndex, int pageSize);

        /// <summary>
        /// 批量更新打印任务状态
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="taskIds"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        Task<bool> BatchUpdatePrintTaskStatusAsync(string bventId,List<string> taskIds,string status);

        /// <summary>
        /// 分页查询当前办公终端展商打印记录
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="keyWords"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<PrintRecordDetail>> GetExhibitorPrintRecordDetialRecordsAsync(string bventId,int pageIndex,int pageSize,string keyWords);

        #endregion

        #region 外挂打印任务

        /// <summary>
        /// 获取外挂打印任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        Task<BizResult<OutSidePrintTask>> GetOutSidePrintTaskAsync(string taskId);

        /// <summary>
        /// 获取待打印任务
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        Task<IEnumerable<OutSidePrintTask>> GetOutSideWaitPrintTasksAsync(string bventId);

        /// <summary>
        /// 添加外挂打印任务
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Task<BizResult<AddOutSidePrintTaskResponse>> AddOutSidePrintTaskAsync(AddOutSidePrintTaskRequest req);

        /// <summary>
        /// 更新外挂打印任务状态
        /// </summary>
        /// <returns></returns>
        Task<bool> UpdateOutSidePrintTaskStatusAsync(string taskId, string status);

        /// <summary>
        /// 更新任务Id
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="relPrintTaskId"></param>
        /// <returns></returns>
        Task<bool> UpdateOutSidePrintTaskRelPrintTaskIdAsync(string taskId, string relPrintTaskId);
        #endregion
    }
}
