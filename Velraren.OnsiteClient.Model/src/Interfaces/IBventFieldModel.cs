/*
 * Declares event field lookups, either by process type or as registration fields for one event.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IBventFieldModel : IModelBase<BventField>
    {
        Task<List<BventField>> GetBventFieldsByProcessTypeAsync(string processType);

        Task<List<BventField>> GetRegFieldsAsync(string bventId);

        /// <summary>
        /// A call that passes only bventId binds to the one-argument overload above, so this
        /// overload runs only when regPathId is given.
        /// </summary>
        Task<List<BventField>> GetRegFieldsAsync(string bventId, string regPathId = "");
    } 
}
