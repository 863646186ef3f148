/*
 * Manages access gates and their logs through IDeviceGateClientApi: each method resolves the API
 * with HttpApi.Resolve, makes one call and returns the awaited result with ConfigureAwait(false).
 * Gates can be listed, looked up by id or IP, added, updated, deleted and given a status update.
 * InitAllGateStatus is a single argument-less call, and AddGateLog adds a log entry. Method names
 * lack the Async suffix even though each one is asynchronous.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public class DeviceGateModel : AbstractModelBase<Gate>,IDeviceGateModel
    {
        /// <summary>
        /// 获取门禁列表
        /// </summary>
        /// <returns>返回</returns>
        public async Task<List<Gate>> GetList()
        {
            return await HttpApi.Resolve<IDeviceGateClientApi>().GetListAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// 根据ID获取
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>返回</returns>
        public async Task<Gate> GetById(string id)
        {
            // The id is passed as given; what comes back for an unknown id is decided by the API,
            // not here.
            return await HttpApi.Resolve<IDeviceGateClientApi>().GetByIdAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// 根据ip获取
        /// </summary>
        /// <param name="ip">ip</param>
        /// <returns>返回</returns>
        public async Task<Gate> GetByIp(string ip)
        {
            // The IP string is not parsed or validated before it is sent.
            return await HttpApi.Resolve<IDeviceGateClientApi>().GetByIpAsync(ip).ConfigureAwait(false);
        }

        /// <summary>
        /// 添加门禁接口
        /// </summary>
        /// <param name="gate">entity</param>
        /// <returns>返回</returns>
        public async Task<string> AddGate(Gate gate)
        {
            // Returns the string the API yields for the new gate; the Gate object is sent as is.
            return await HttpApi.Resolve<IDeviceGateClientApi>().AddGateAsync(gate).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新门禁
        /// </summary>
        /// <param name="gate">entity</param>
        /// <returns>返回</returns>
        public async Task<bool> UpdateGate(Gate gate)
        {
            return await HttpApi.Resolve<IDeviceGateClientApi>().UpdateGateAsync(gate).ConfigureAwait(false);
        }

        /// <summary>
        /// 删除门禁
        /// </summary>
        /// <param name="gate">entity</param>
        /// <returns>返回</returns>
        public async Task<bool> DeleteGate(Gate gate)
        {
            // Delete takes the whole Gate entity, not just its id, so callers must hold a Gate
            // instance.
            return await HttpApi.Resolve<IDeviceGateClientApi>().DeleteGateAsync(gate).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新门禁状态信息
        /// </summary>
        /// <param name="gate">entity</param>
        /// <returns>返回</returns>
        public async Task<bool> UpdateGateStatus(Gate gate)
        {
            return await HttpApi.Resolve<IDeviceGateClientApi>().UpdateGateStatusAsync(gate).ConfigureAwait(false);
        }

        /// <summary>
        /// 上线时初始化所有线路状态为失联
        /// </summary>
        /// <returns>返回</returns>
        public async Task<bool> InitAllGateStatus()
        {
            // No arguments are sent; the bool is the API's result passed through.
            return await HttpApi.Resolve<IDeviceGateClientApi>().InitAllGateStatusAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// 增加开门记录
        /// </summary>
        /// <param name="gateLog">entity</param>
        /// <returns>返回</returns>
        public async Task<string> AddGateLog(GateLog gateLog)
        {
            return await HttpApi.Resolve<IDeviceGateClientApi>().AddGateLogAsync(gateLog).ConfigureAwait(false);
        }
    }
}
