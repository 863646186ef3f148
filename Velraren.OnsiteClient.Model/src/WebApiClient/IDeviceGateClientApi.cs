using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using System.Collections.Generic;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// 设备闸机Api
    /// </summary>
    public interface IDeviceGateClientApi: ILocalClientApi
    {
        /// <summary>
        /// 查询闸机列表(本地查询)
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/gate/GetList")]
        ITask<List<Gate>> GetListAsync();

        /// <summary>
        /// 根基Id查询闸机列表(本地查询)
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/gate/GetById")]
        ITask<Gate> GetByIdAsync(string id);

        /// <summary>
        /// 根据设备IP查询
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        [HttpGet("/api/gate/GetByIp")]
        ITask<Gate> GetByIpAsync(string ip);

        /// <summary>
        /// 新增闸机
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        [HttpPost("/api/gate/AddGate")]
        ITask<string> AddGateAsync([JsonContent]Gate gate);

        /// <summary>
        /// 更新闸机配置
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        [HttpPost("/api/gate/UpdateGate")]
        ITask<bool> UpdateGateAsync([JsonContent]Gate gate);

        /// <summary>
        /// 删除闸机
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        [HttpPost("/api/gate/DeleteGate")]
        ITask<bool> DeleteGateAsync([JsonContent]Gate gate);

        /// <summary>
        /// 更新闸机状态
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        [HttpPost("/api/gate/UpdateGateStatus")]
        ITask<bool> UpdateGateStatusAsync([JsonContent]Gate gate);

        /// <summary>
        /// 初始化闸机状态
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/gate/InitAllGateStatus")]
        ITask<bool> InitAllGateStatusAsync();

        /// <summary>
        /// 新增对门日志
        /// </summary>
        /// <param name="gateLog"></param>
        /// <returns></returns>
        [HttpPost("/api/gate/AddGateLog")]
        ITask<string> AddGateLogAsync([JsonContent]GateLog gateLog);

        /// <summary>
        /// 分页获取闸机日志
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [HttpGet("/api/gate/GetPaginatedGateLogs")]
        ITask<PaginatedItemsBody<GateLog>> GetPaginatedGateLogsAsync(int pageNo, int pageSize);
    }
}
