namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity.Aggregates.AttendeeAggregate;

    /// <summary>
    /// 参会人过滤条件服务
    /// </summary>
    public interface IAttendeeConditionService : IBaseService<AttendeeCondition>
    {
        /// <summary>
        /// 获取指定条件ID的参会人过滤条件
        /// </summary>
        /// <param name="conditionId">条件ID</param>
        /// <returns>指定条件ID的参会人过滤条件</returns>
        Task<AttendeeCondition> GetAttendeeConditionAsync(string conditionId);

        /// <summary>
        /// 保存参会人过滤条件
        /// </summary>
        /// <param name="condition">参会人过滤条件</param>
        /// <returns>保存的条件ID</returns>
        Task<string> SaveAttendeeConditionAsync(AttendeeCondition condition);

        /// <summary>
        /// 根据条件ID查询参会人类型的过滤条件
        /// </summary>
        /// <param name="conditionIds">条件ID列表</param>
        /// <returns>参会人类型过滤条件集合</returns>
        Task<List<AttendeeFieldCondition>> SearchAttendeeTypeConditions(List<string> conditionIds);
    }
}
