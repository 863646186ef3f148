using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IDeviceGateModel : IModelBase<Gate>
    {
        /// <summary>
        /// 获取已添加组件列表
        /// </summary>
        /// <returns></returns>
        Task<List<Gate>> GetList();

        /// <summary>
        /// 通过ID获取信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Gate> GetById(string id);

        /// <summary>
        /// 通过ip获取信息
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        Task<Gate> GetByIp(string ip);

        /// <summary>
        /// 添加数据信息
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        Task<string> AddGate(Gate gate);

        /// <summary>
        /// 修改数据信息
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        Task<bool> UpdateGate(Gate gate);

        /// <summary>
        /// 删除数据信息根据数据信息
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        Task<bool> DeleteGate(Gate gate);

        /// <summary>
        /// 更新通道状态
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        Task<bool> UpdateGateStatus(Gate gate);

        /// <summary>
        /// 初始化所有数据
        /// </summary>
        /// <returns></returns>
        Task<bool> InitAllGateStatus();

        /// <summary>
        /// 调度日志
        /// </summary>
        /// <param name="gateLog"></param>
        /// <returns></returns>
        Task<string> AddGateLog(GateLog gateLog);
    }
}
