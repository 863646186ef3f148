/*
 * Loads and saves an attendee condition together with its child field-condition rows. On load, the
 * field conditions are attached to the condition only when some exist. On save, the condition is
 * first updated or inserted. Next, all field-condition rows stored under condition.Id are deleted.
 * The incoming field conditions are then inserted as new rows linked to the returned id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;

namespace Velraren.OnsiteClient.Repository
{
    public class AttendeeConditionRepository : BaseRepository<AttendeeCondition>, IAttendeeConditionRepository
    {
        public async Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId)
        {
            var condition = await new BaseRepository<AttendeeCondition>().GetAsync(conditionId);
            if (condition != null)
            {
                // If the condition has no field-condition rows, the helper returns null.
                // FieldConditions is then left exactly as the loaded entity had it.
                var fieldConditions = await GetAttendeeFieldConditionsAsync(conditionId);
                if (fieldConditions != null && fieldConditions.Any())
                {
                    condition.FieldConditions = fieldConditions.ToList();
                }
            }

            return condition;
        }

        /// <summary>
        /// Returns null rather than an empty list when no rows match, so every caller must check
        /// for null.
        /// </summary>
        private async Task<List<AttendeeFieldCondition>> GetAttendeeFieldConditionsAsync(string conditionId)
        {
            var fieldConditionRepository = new BaseRepository<AttendeeFieldCondition, AttendeeCondition>();
            var result = await fieldConditionRepository.GetListAsync(
                Predicates.Field<AttendeeFieldCondition>(
                x => x.ConditionId,
                Operator.Eq,
                conditionId));
            if (result.Any())
            {
                return result.ToList();
            }

            return null;
        }

        public async Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition)
        {
            var resultId = condition.Id;
            bool saveOk = false;
            var condtionRepository = new BaseRepository<AttendeeCondition>();
            // A non-blank Id means the condition already exists and is updated. A blank Id sends
            // it through InsertAsync, and the generated id becomes resultId.
            if (!string.IsNullOrWhiteSpace(condition.Id))
            {
                saveOk = await condtionRepository.UpdateAsync(condition);
            }
            else
            {
                resultId = await condtionRepository.InsertAsync(condition);
                saveOk = !string.IsNullOrWhiteSpace(resultId);
            }

            var fieldConditionRepository = new BaseRepository<AttendeeFieldCondition, AttendeeCondition>();

            //删除原来字段删除，实现了修改，删除条件
            var oldFieldConditions = await GetAttendeeFieldConditionsAsync(condition.Id);
            if (oldFieldConditions != null&& oldFieldConditions.Any())
            {
                var oldFieldConditionIds = oldFieldConditions.Select(x => x.Id).ToList();
                await fieldConditionRepository.BatchDeleteAsync(oldFieldConditionIds);
            }
                 
            // The field conditions are reinserted only when the condition itself saved
            // successfully.
            if (saveOk)
            {
                if (condition.FieldConditions != null && condition.FieldConditions.Any())
                {
                    foreach (var fieldCondition in condition.FieldConditions)
                    {
                        // Clearing Id makes each field condition go through InsertAsync as a new
                        // row, even if it came from a previously loaded one. The id that
                        // InsertAsync returns is stored back on the object.
                        fieldCondition.Id = string.Empty;
                        fieldCondition.CreatedDate = System.DateTime.Now;
                        fieldCondition.LatestUpdatedDate = System.DateTime.Now;
                        fieldCondition.ConditionId = resultId; fieldCondition.Id = await fieldConditionRepository.InsertAsync(fieldCondition);
                        saveOk = !string.IsNullOrWhiteSpace(fieldCondition.Id);
                    }
                }
            }

            return resultId;
        }
    }
}
