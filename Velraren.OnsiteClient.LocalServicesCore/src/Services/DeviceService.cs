/*
 * Calls the remote device API through a WebApiClient proxy resolved anew in each method, and
 * stores a newly registered check-in device locally. The three calls handle failure differently:
 * the upgrade check swallows errors, the server time call lets them propagate, and saving a device
 * lets a remote error propagate before anything is written locally.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class DeviceService : Interfaces.IDeviceService
    {
        private readonly ILoginUserRepository _repository;

        public DeviceService(ILoginUserRepository repository)
        {
            _repository = repository;
        }

        public async Task<AppUpgradeVersion> CheckUpgradePackageAsync(string type, string version)
        {
            var service = global::WebApiClient.HttpApi.Resolve<IDeviceProxyApi>();
            try
            {
                return await service.CheckUpgradePackagesAsync(type,version);
            }
            catch (Exception)
            {
                // Every exception becomes null, so callers get null on any failure and never see
                // the error.
                return null;
            }
        }

        public async Task<DateTime> GetServerTimeAsync()
        {
            var service = global::WebApiClient.HttpApi.Resolve<IDeviceProxyApi>();
            return await service.GetServerTimeAsync();
        }

        public async Task<CheckinDevice> SaveCheckinDeviceAsync(CheckinDevice device)
        {
            var service = global::WebApiClient.HttpApi.Resolve<IDeviceProxyApi>();
            var result = await service.SaveCheckinDeviceAsync(device);
            // Only a non-null server reply is stored, and the object the server returned, not the
            // input, is what gets saved and returned.
            if (result != null) 
            {
                await _repository.SaveCheckinDeviceAsync(result);
            }

            return result;
        }
    }
}
