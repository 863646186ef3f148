/*
 * Manages entry gates in local storage. Add, update, delete and detail lookups go through the base
 * class's generic Repository. Status changes, the bulk status reset and the IP lookup need the
 * typed gate repository kept in a field. Each method awaits a single repository call, and only the
 * list method adds logic of its own.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class DeviceGateService : AbstractBaseService<Gate>, IDeviceGateService
    {
        private IDeviceGateRepository _deviceGateRepository;

        public DeviceGateService(IDeviceGateRepository deviceGateRepository) : base(deviceGateRepository)
        {
            _deviceGateRepository = deviceGateRepository;
        }

        public async Task<string> AddGateAsync(Entity.Aggregates.DeviceAggregate.Gate gate)
        {
            return await Repository.InsertAsync(gate);
        }

        public async Task<bool> UpdateGateAsync(Entity.Aggregates.DeviceAggregate.Gate gate)
        {
            return await Repository.UpdateAsync(gate);
        }

        public async Task<bool> DeleteGateAsync(Entity.Aggregates.DeviceAggregate.Gate gate)
        {
            // Deletion uses only gate.Id, so gate must not be null, and its other fields are
            // ignored.
            return await Repository.DeleteAsync(gate.Id);
        }

        public async Task<bool> UpdateGateStatusAsync(Entity.Aggregates.DeviceAggregate.Gate gate) {
            return await _deviceGateRepository.UpdateGateStatusAsync(gate);
        }

        public async Task<bool> InitAllGateStatusAsync() {
            return await _deviceGateRepository.InitAllGateStatusAsync();
        }

        public async Task<List<Gate>> GetListAsync()
        {
            // Passing null asks the repository for the list without a filter.
            var data = await Repository.GetListAsync(null);
            // A null result stays null rather than becoming an empty list, and gates come back
            // with the most recent LatestUpdatedDate first.
            return data?.OrderByDescending(p=>p.LatestUpdatedDate).ToList();
        }

        public async Task<Gate> GetByIdAsync(string id)
        {
            return await GetDetailAsync(id);
        }

        public async Task<Gate> GetByIpAsync(string ip)
        {
            return await _deviceGateRepository.GetByIpAsync(ip);
        }
    }
}
