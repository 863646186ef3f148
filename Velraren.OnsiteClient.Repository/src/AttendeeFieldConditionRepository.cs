/*
 * Runs one raw SQL query that fetches the field conditions of type 'AttendeeType' for a set of
 * condition ids. It returns null, not an empty list, when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.Repository
{
    public class AttendeeFieldConditionRepository : BaseRepository<AttendeeFieldCondition, AttendeeCondition>, IAttendeeFieldConditionRepository
    {
        public async Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions(List<string> conditionIds)
        {
            var fieldConditionRepository = new BaseRepository<AttendeeFieldCondition, AttendeeCondition>();
            // Dapper expands the list parameter @ConditionIds into one SQL parameter per id. The
            // FIELDTYPE literal restricts the results to attendee-type rules only.
            var sqlConditions = "SELECT * FROM AttendeeFieldCondition WHERE ConditionId IN @ConditionIds AND FIELDTYPE = 'AttendeeType'";

            var result = await QueryAsync<AttendeeFieldCondition>(sqlConditions, new { ConditionIds = conditionIds });
            if (result.Any())
            {
                return result.ToList();
            }

            return null;
        }
    }
}
