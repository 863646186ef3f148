/*
 * Declares how attendee conditions are read by id, saved (the save returns a string), and looked
 * up in bulk through the model base typed to AttendeeCondition.
 */
using Velraren.OnsiteClient.Entity;

using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IAttendeeConditionModel : IModelBase<AttendeeCondition>
    {
        Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId);
        Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition);
        /// <summary>
        /// Takes many condition ids at once and returns field-level AttendeeFieldCondition items
        /// rather than AttendeeCondition objects.
        /// </summary>
        Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions(List<string> conditionIds);
    }
}
