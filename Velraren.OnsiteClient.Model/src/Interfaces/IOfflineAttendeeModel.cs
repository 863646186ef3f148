/*
 * Declares code generation and paged lookup of offline attendees, both scoped to one event id.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IOfflineAttendeeModel : IModelBase<OffLineAttendee>
    {
        /// <summary>
        /// Returns only a bool, so any codes it generates are not handed back to the caller.
        /// </summary>
        Task<bool> GenerateRuleCodeAsync(string bventId,CreateOfflineAttendeeRequest request);
        Task<PaginatedItemsBody<OffLineAttendee>> GetPaginatedOfflineAttendeesAsync(int pageNo, int pageSize, string bventId,QueryOfflineAttendeeRequest request);
    }
}
