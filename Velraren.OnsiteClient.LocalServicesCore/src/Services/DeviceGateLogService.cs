/*
 * Writes gate log entries and reads them back a page at a time. Insertion goes through the base
 * class's generic Repository, while paging goes through the typed gate log repository field set in
 * the constructor.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class DeviceGateLogService : AbstractBaseService<GateLog>, IDeviceGateLogService
    {
        private IDeviceGateLogRepository _deviceGateRepository;

        public DeviceGateLogService(IDeviceGateLogRepository deviceGateRepository) : base(deviceGateRepository)
        {
            _deviceGateRepository = deviceGateRepository;
        }

        public async Task<string> AddGateLogAsync(GateLog gateLog)
        {
           return await Repository.InsertAsync(gateLog);
        }

        /// <summary>
        /// pageNo and pageSize are passed on unchecked, so any rule on their range or on whether
        /// paging starts at zero or one belongs to the repository.
        /// </summary>
        public async Task<PaginatedItemsBody<GateLog>> GetPaginatedGateLogsAsync(int pageNo,int pageSize) {
            return await _deviceGateRepository.GetPaginatedGateLogsAsync(pageNo,pageSize);
        }
    }
}
