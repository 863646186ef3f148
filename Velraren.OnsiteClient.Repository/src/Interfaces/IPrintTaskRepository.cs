/*
 * Manages print tasks and their items with upload tracking. Items are inserted in bulk under a
 * task id and updated one at a time, while tasks are paged per bvent, have their status changed in
 * batch for a bvent, and have their printed counts updated for a list of task ids.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IPrintTaskRepository : ISupportUploadRepository<PrintTask>
    {
        Task<List<PrintTaskItem>> InsertTaskItemRangeAsync(string taskId, List<PrintTaskItem> details);

        Task<bool> UpdatePrintTaskItemAsync(PrintTaskItem detail);

        Task<PaginatedItemsBody<PrintTask>> GetPaginatedPringTasksAsync(string bventId, int pageIndex, int pageSize);

        Task<bool> BatchUpdatePrintTaskStatusAsync(string bventId, List<string> taskIds, string status);

        Task<bool> UpdatePrintTaskPrintedCountAsync(List<string> taskIds);
    }
}
