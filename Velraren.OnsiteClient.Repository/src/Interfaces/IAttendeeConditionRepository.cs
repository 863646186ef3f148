/*
 * Declares storage for attendee conditions: fetch one by its condition id, or save one and get
 * back a string.
 */
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IAttendeeConditionRepository : IRepository<AttendeeCondition>
    {
        Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId);

        Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition);
    }
}
