/*
 * Declares uploadable storage for attendee modification logs, adding no members of its own.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IAttendeeModifyLogRepository : ISupportUploadRepository<AttendeeModifyLog>
    {
    }
}
