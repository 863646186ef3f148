using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IPrintTaskModel : IModelBase<PrintTask>
    {
        /// <summary>
        /// 打印任务界面获取任务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="taskId"></param>
        /// <returns></returns>
        Task<PrintTask> GetPrintTaskDetailAsync(string bventId, string taskId);

        /// <summary>
        /// 添加打印任务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="task"></param>
        /// <returns></returns>
        Task<PrintTask> AddPrintTaskAsync(string bventId,PrintTask task);

        /// <summary>
        /// 更新打印任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        Task<bool> UpdatePrintTaskAsync(PrintTask task);

        /// <summary>
        /// 批量更新打印任务状态
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="taskIds"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        Task<bool> BatchUpdatePrintTaskStatusAsync(string bventId, List<string> taskIds, string status);

        /// <summary>
        /// 更新打印任务项目状态
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        Task<bool> UpdatePrintTaskItemStatusAsync( PrintTaskItem detail);


        /// <summary>
        /// 分页加载打印任务，包括非证件打印
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PaginatedItemsBody<PrintTask>> GetPaginatedPringTasksAsync(string bventId,int pageIndex,int pageSize);
    }
}
