/*
 * Forwards print-task operations to the IPrintClientApi HTTP client, which is resolved through
 * HttpApi on each call, and adds no logic beyond choosing where the event id comes from. The
 * update calls read the event id from the task or item itself, so BventId must be set on that
 * object before calling them. The first six methods await with ConfigureAwait(false), but the
 * three outside-task methods await without it, so their continuations resume on the caller's
 * context.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;

using System.Collections.Generic;
using System.Threading.Tasks;

using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public class PrintTaskModel : AbstractModelBase<PrintTask>, IPrintTaskModel
    {
        public async Task<PrintTask> GetPrintTaskDetailAsync(string bventId, string taskId)
        {
            return await HttpApi.Resolve<IPrintClientApi>().GetPrintTaskDetailAsync(bventId, taskId).ConfigureAwait(false);
        }

        public async Task<PrintTask> AddPrintTaskAsync(string bventId, PrintTask task)
        {

            return await HttpApi.Resolve<IPrintClientApi>().AddPrintTaskAsync(bventId, task).ConfigureAwait(false);
        }

        public async Task<bool> UpdatePrintTaskAsync(PrintTask task)
        {
            // task.BventId is read before the request is built, so a null task throws
            // NullReferenceException and no request is sent.
            return await HttpApi.Resolve<IPrintClientApi>().UpdatePrintTaskAsync(task.BventId, task).ConfigureAwait(false);
        }

        public async Task<bool> UpdatePrintTaskItemStatusAsync(PrintTaskItem detail)
        {
            // The event id comes from detail.BventId, not from a separate argument.
            return await HttpApi.Resolve<IPrintClientApi>().UpdatePrintTaskItemStatusAsync(detail.BventId, detail).ConfigureAwait(false);
        }

        public async Task<PaginatedItemsBody<PrintTask>> GetPaginatedPringTasksAsync(string bventId, int pageIndex, int pageSize)
        {
            return await HttpApi.Resolve<IPrintClientApi>().GetPaginatedPringTasksAsync(bventId, pageIndex, pageSize).ConfigureAwait(false);

        }

        public async Task<bool> BatchUpdatePrintTaskStatusAsync(string bventId, List<string> taskIds, string status)
        {
            return await HttpApi.Resolve<IPrintClientApi>().BatchUpdatePrintTaskStatusAsync(bventId,taskIds, status).ConfigureAwait(false);
        }


        /// <summary>
        /// No argument scopes this call, so whatever the server returns as waiting outside tasks is
        /// passed through.
        /// </summary>
        public async Task<IEnumerable<OutSidePrintTask>> GetOutSideWaitPrintTasksAsync()
        {
            return await HttpApi.Resolve<IPrintClientApi>().GetOutSideWaitPrintTasksAsync();
        }

        public async Task<bool> UpdateOutSidePrintTaskStatusAsync(string taskId, string status)
        {
            return await HttpApi.Resolve<IPrintClientApi>().UpdateOutSidePrintTaskStatusAsync(taskId, status);
        }

        /// <summary>
        /// Links an outside task to a print task by storing relPrintTaskId against taskId.
        /// </summary>
        public async Task<bool> UpdateOutSidePrintTaskRelPrintTaskIdAsync(string taskId, string relPrintTaskId)
        {
            return await HttpApi.Resolve<IPrintClientApi>().UpdateOutSidePrintTaskRelPrintTaskIdAsync(taskId, relPrintTaskId);
        }
    }
}
