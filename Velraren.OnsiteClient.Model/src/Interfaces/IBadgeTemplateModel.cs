using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface IBadgeTemplateModel : IModelBase<BadgeTemplate>
    {
        /// <summary>
        /// 包括所有主会展及所有子会展下面的证件
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        Task<List<BadgeTemplate>> GetBventBadgeTemplatesAsync(string bventId, string keywords = "");

        /// <summary>
        /// 保存证件设计
        /// </summary>
        /// <param name="badgeTemplate"></param>
        /// <returns></returns>
        Task<bool> SaveBadgeTemplate(BadgeTemplate badgeTemplate);

        /// <summary>
        /// 删除证件设计
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<bool> DeleteBadgeTemplate(string templateId);

        /// <summary>
        /// 获取单个证件设计
        /// </summary>
        /// <param name="designId"></param>
        /// <returns></returns>
        Task<BadgeTemplate> GetBadgeTemplate(string designId);

        /// <summary>
        /// 获取指定展会指定时间后的证件设计数量
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="lastUpdateTime"></param>
        /// <returns></returns>
        Task<int> GetDiffBadgeCountAsync(string bventId, DateTime? lastUpdateTime);

        Task<bool> UpdateBadgeTemplateIsPersonCodeAsync(BadgeTemplate badgeTemplate);
    }
}
