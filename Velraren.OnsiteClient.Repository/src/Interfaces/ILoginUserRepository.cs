/*
 * Stores login records and check-in devices alongside LoginUser entities. Saving a login record
 * yields a string, and the records are read back per client id.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ILoginUserRepository : IRepository<LoginUser>
    {
        Task<string> SaveLoginRecordAsync(LoginRecord loginRecord);

        Task<IEnumerable<LoginRecord>> GetLoginRecordsAsync(string clientId);

        Task<bool> SaveCheckinDeviceAsync(CheckinDevice device);
    }
}
