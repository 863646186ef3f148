namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity.Aggregates.BadgeAggregate;

    /// <summary>
    /// 徽章服务
    /// </summary>
    public interface IBadgeService : IBaseService<Badge>
    {
        /// <summary>
        /// 获取指定活动的徽章模板
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="keywords">模板名称关健字</param>
        Task<IEnumerable<BadgeTemplate>> GetBventBadgetTemplatesAsync(string bventId, string keywords = "");

        /// <summary>
        /// 保存徽章模板
        /// </summary>
        /// <param name="badgeTemplate">徽章实体</param>
        /// <returns>保存结果</returns>
        Task<bool> SaveBadgeTemplate(BadgeTemplate badgeTemplate);

        /// <summary>
        /// 移除徽章模板
        /// </summary>
        /// <param name="templateId">徽章模板Id</param>
        /// <returns>移除结果</returns>
        Task<bool> DeleteBadgeTemplate(string templateId);

        /// <summary>
        /// 据id获取徽章模板
        /// </summary>
        /// <param name="templateId">徽章模板Id</param>
        /// <returns>徽章模板</returns>
        Task<BadgeTemplate> GetBadgeTemplate(string templateId);

        /// <summary>
        /// 得到活动绑定的增量徽章数据条数
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <param name="lastUpdateTime">上次增量更新的时间标记</param>
        /// <returns>徽章增量数据条数</returns>
        Task<int> GetDiffBadgeCountAsync(string bventId, System.DateTime? lastUpdateTime);


        /// <summary>
        /// 修改实销证状态
        /// </summary>
        /// <param name="id">证书模板Id</param>
        /// <param name="isPersonCode">是否是人工码证书模板</param>
        /// <returns></returns>
        Task<bool> UpdateBadgeTemplateIsPersonCodeAsync(string id, bool isPersonCode);
    }
}
