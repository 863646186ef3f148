/*
 * Forwards attendee-condition lookups, saves and batch searches to the remote attendee API. Each
 * call resolves the IAttendeeClientApi client through HttpApi and returns its result unchanged,
 * with no caching or error translation.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public class AttendeeConditionModel : AbstractModelBase<AttendeeCondition>, IAttendeeConditionModel
    {
        public async Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId)
        {
            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context, and any HTTP failure reaches the caller as thrown.
            return await HttpApi.Resolve<IAttendeeClientApi>().GetAttendeeConditionAsync(conditionId).ConfigureAwait(false);
        }

        public async Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition)
        {
            return await HttpApi.Resolve<IAttendeeClientApi>().SaveAttendeeConditionAsync(condition).ConfigureAwait(false);
        }

        public async Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions(List<string> conditionIds)
        {
            return await HttpApi.Resolve<IAttendeeClientApi>().SearchAttendeeTypeConditions(conditionIds).ConfigureAwait(false);
        }
    }
}
