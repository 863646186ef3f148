/*
 * Declares paged reading of gate log entries on top of the shared model base for GateLog.
 */
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IDeviceGateLogModel : IModelBase<GateLog>
    {
        /// <summary>
        /// pageNo and pageSize select which page of gate logs comes back.
        /// </summary>
        Task<PaginatedItemsBody<GateLog>> GetPaginatedGateLogsAsync(int pageNo, int pageSize);
    }
}
