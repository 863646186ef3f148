/*
 * Adds to the generic GateLog repository a paged listing that takes only a page number and size,
 * with no filter.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IDeviceGateLogRepository : IRepository<GateLog>
    {
        Task<PaginatedItemsBody<GateLog>> GetPaginatedGateLogsAsync(int pageNo, int pageSize);
    }

}
