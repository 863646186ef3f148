namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Threading.Tasks;
    using Entity;
    using Entity.Aggregates.DeviceAggregate;
    /// <summary>
    /// 进出门闸机记录服务
    /// </summary>
    public interface IDeviceGateLogService:IBaseService<GateLog>
    {
        /// <summary>
        /// 新增日记
        /// </summary>
        /// <param name="gate">门闸机实体</param>
        /// <returns></returns>
        Task<string> AddGateLogAsync(GateLog gate);
        
        /// <summary>
        /// 获取分页的闸机日志
        /// </summary>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <returns></returns>
        Task<PaginatedItemsBody<GateLog>> GetPaginatedGateLogsAsync(int pageNo,int pageSize);
    }
}
