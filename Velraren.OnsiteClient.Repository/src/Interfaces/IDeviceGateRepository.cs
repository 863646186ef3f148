/*
 * Extends the generic Gate repository with a status update for one gate, a status reset across all
 * gates, and a lookup by IP string.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IDeviceGateRepository : IRepository<Gate>
    {
        Task<bool> UpdateGateStatusAsync(Gate gate);

        Task<bool> InitAllGateStatusAsync();

        Task<Gate> GetByIpAsync(string ip);
    }
}
