/*
 * Manages offline attendees. Inserting a batch returns a list, searches page through a
 * QueryOfflineAttendeeRequest, and the print count of a single attendee is updated from a number
 * the caller supplies.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using DapperExtensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IOffLineAttendeeRepository : IRepository<OffLineAttendee>
    {
        Task<List<OffLineAttendee>> InsertOffLineAttendeeRangeAsync(List<OffLineAttendee> details);

        Task<PaginatedItemsBody<OffLineAttendee>> SearchOffLineAttendeesAsync(QueryOfflineAttendeeRequest query);

        Task<bool> UpdatePrintCountAsync(string offlineAttendeeId, int printCount);
    }
}
