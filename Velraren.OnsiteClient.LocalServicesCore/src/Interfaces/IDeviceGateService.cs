namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity;
    using Entity.Aggregates.DeviceAggregate;
    /// <summary>
    /// 门闸机服务
    /// </summary>
    public interface IDeviceGateService:IBaseService<Gate>
    {
        /// <summary>
        /// 新增开门器
        /// </summary>
        /// <param name="gate">开门器实体</param>
        /// <returns></returns>

        Task<string> AddGateAsync(Gate gate);
        /// <summary>
        /// 更新闸机
        /// </summary>
        /// <param name="gate">门闸机实体</param>
        /// <returns></returns>
        Task<bool> UpdateGateAsync(Gate gate);
        /// <summary>
        /// 删除闸机
        /// </summary>
        /// <param name="gate">门闸机实体</param>
        /// <returns></returns>

        Task<bool> DeleteGateAsync(Gate gate);
        /// <summary>
        /// 修改闸机状态
        /// </summary>
        /// <param name="gate">门闸机实体</param>
        /// <returns></returns>
        Task<bool> UpdateGateStatusAsync(Gate gate);
        /// <summary>
        /// 初始化闸机状态
        /// </summary>

        Task<bool> InitAllGateStatusAsync();
        /// <summary>
        /// 获取闸机列表
        /// </summary>
        /// <returns></returns>
        Task<List<Gate>> GetListAsync();
        /// <summary>
        /// 获取闸机列表
        /// </summary>
        /// <param name="id">门闸机Id</param>
        /// <returns></returns>
        Task<Gate> GetByIdAsync(string id);
        /// <summary>
        /// 获取闸机列表
        /// </summary>
        /// <param name="ip">门闸机Ip</param>
        /// <returns></returns>

        Task<Gate> GetByIpAsync(string ip);
    }
}
