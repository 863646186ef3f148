using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    /// <summary>
    /// 外接屏处理
    /// </summary>
    public interface IExternalScreenService : IBaseService<ScreenStyleTemplate>
    {
        /// <summary>
        /// 查询所有外接屏模板
        /// </summary>
        /// <param name="screenType"></param>
        /// <returns></returns>
        Task<List<ScreenStyleTemplate>> GetScreenStyleTemplatesAsync(string bventId, string screenType = "");

        /// <summary>
        /// 删除外接屏模板
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<bool> DeleteTemplateAsync(string bventId, string templateId);

        /// <summary>
        /// 获取一个外接屏模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<ScreenStyleTemplate> GetScreenStyleTemplateAsync(string templateId);

        /// <summary>
        /// 创建或更新外接屏模板
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        Task<ScreenStyleTemplate> CreateOrUpdateScreenTemplateAsync(string bventId, ScreenStyleTemplate template);

        /// <summary>
        /// 名称已存在
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="templateName"></param>
        /// <param name="excludeTemplateId"></param>
        /// <returns></returns>
        Task<bool> IsExistNameAsync(string bventId, string templateName, string excludeTemplateId = "");

        /// <summary>
        /// 获取一个默认的外接屏模板
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="screenType"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        Task<ScreenStyleTemplate> GetDefaultScreenTemplateAsync(string bventId, string screenType, int width = 1920, int height = 1080);
        
        /// <summary>
        /// 获取已更改的外接屏模板数量
        /// </summary>
        /// <param name="bventId">展会Id</param>
        /// <param name="lastUpdateTime">上次外接屏更新时间</param>
        /// <returns></returns>
        Task<int> GetDiffExternalScreenCountAsync(string bventId, DateTime? lastUpdateTime);
    }
}
