/*
 * Declares uploadable storage for attendee add logs, plus a query for the entries of one bvent
 * that still need uploading.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IAttendeeAddLogRepository : ISupportUploadRepository<AttendeeAddLog>
    {
        Task<IEnumerable<AttendeeAddLog>> GetNeedUploadEntitiesAsync(string bventId);
    }
}
