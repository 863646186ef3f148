/*
 * Declares storage for attendee field conditions, with a lookup of all field conditions belonging
 * to a list of condition ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IAttendeeFieldConditionRepository : IRepository<AttendeeFieldCondition>
    {
        Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions(List<string> conditionIds);
    }
}
