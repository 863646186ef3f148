/*
 * Tracks outside print tasks per bvent: listing an attendee's tasks, listing waiting tasks, and
 * adding a task, which returns a string. A task's status or related print-task id can be updated
 * by task id, and each update returns a bool.
 */
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IOutSidePrintTaskRepository : IRepository<OutSidePrintTask>
    {
        Task<IEnumerable<OutSidePrintTask>> GetAttendeeOutSidePrintTasksAsync(string bventId, string attendeeId);

        Task<IEnumerable<OutSidePrintTask>> GetWaitPrintTaskAsync(string bventId);

        Task<string> AddOutSidePrintTaskAsync(OutSidePrintTask task);

        Task<bool> UpdateStatusAsync(string taskId, string status);

        Task<bool> UpdateRelPrintTaskIdAsync(string taskId, string relPrintTaskId);
    }
}
