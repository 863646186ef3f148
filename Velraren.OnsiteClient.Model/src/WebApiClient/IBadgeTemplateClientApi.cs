/*
 * Declares the HTTP calls the client makes to the badge routes: listing an event's badge templates
 * with an optional keyword filter, fetching, saving and deleting a single template, counting
 * templates changed since a given time, and updating a template through a separate IsPersonCode
 * route. The WebApiClient attributes on each method set the verb and path, and a BadgeTemplate
 * marked JsonContent is sent as the JSON request body.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// Extends ILocalClientApi, so any members declared there belong to this same client as well.
    /// </summary>
    public interface IBadgeTemplateClientApi : ILocalClientApi
    {

        /// <summary>
        /// 获取胸牌模板列表
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="keywords">关键词</param>
        /// <returns>胸牌模板列表</returns>
        [HttpGet("/api/badge/GetBadgeTemplates")]
        ITask<List<BadgeTemplate>> GetBventBadgeTemplatesAsync(string bventId, string keywords = "");

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        [HttpGet("/api/badge/DeleteBadgeTemplate")]
        Task<bool> DeleteBadgeTemplateAsync(string templateId);

        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="badgeTemplate"></param>
        /// <returns></returns>
        [HttpPost("/api/badge/SaveBadgeTemplate")]
        Task<bool> SaveBadgeTemplateAsync([JsonContent] BadgeTemplate badgeTemplate);

        /// <summary>
        /// 根据模板ID获取模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        [HttpGet("/api/badge/GetBadgeTemplate")]
        Task<BadgeTemplate> GetBadgeTemplateAsync(string templateId);

        /// <summary>
        /// 获取待更新的模板的数量
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="lastUpdateTime"></param>
        /// <returns></returns>
        [HttpGet("/api/badge/GetDiffBadgeCount")]
        Task<int> GetDiffBadgeCountAsync(string bventId, DateTime? lastUpdateTime);

        /// <summary>
        /// Posts the whole template as JSON, the same as SaveBadgeTemplateAsync, but to its own
        /// route.
        /// </summary>
        [HttpPost("/api/badge/UpdateBadgeTemplateIsPersonCode")]
        Task<bool> UpdateBadgeTemplateIsPersonCodeAsync([JsonContent] BadgeTemplate badgeTemplate);
    }
}
