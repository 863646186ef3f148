/*
 * Fetches one page of gate access logs from IDeviceGateClientApi and returns it unchanged; the
 * class has no access modifier, so it is internal to its assembly.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using System;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    class DeviceGateLogModel: AbstractModelBase<GateLog>, IDeviceGateLogModel
    {
        /// <summary>
        /// 查询门禁日志列表
        /// </summary>
        /// <param name="pageNo">pageNo</param>
        /// <param name="pageSize">pageSize</param>
        /// <returns>返回</returns>
        public async Task<PaginatedItemsBody<GateLog>> GetPaginatedGateLogsAsync(int pageNo, int pageSize)
        {
            // pageNo and pageSize are forwarded without checks.
            return await HttpApi.Resolve<IDeviceGateClientApi>().GetPaginatedGateLogsAsync(pageNo, pageSize).ConfigureAwait(false);
        }
    }
}
