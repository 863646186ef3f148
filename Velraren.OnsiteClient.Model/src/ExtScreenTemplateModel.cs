/*
 * Manages external screen style templates for a Bvent through IExtScreenTemplateClientApi,
 * resolving the API on each call and returning its awaited result. Templates can be created or
 * updated, deleted, listed, fetched, initialised for a screen size and checked for a duplicate
 * name. GetDiffExternalScreenCountAsync asks for a count keyed by an optional last update time.
 * The class holds no state, so calls are independent. Only that last method uses
 * ConfigureAwait(false); the others resume on the caller's captured context.
 */
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    /// <summary>
    /// 外屏模板模型
    /// </summary>
    public class ExtScreenTemplateModel : IExtScreenTemplateModel
    {
        /// <summary>
        /// 创建或更新屏幕模板
        /// </summary>
        /// <param name="bventId">会议ID</param>
        /// <param name="template">模板</param>
        /// <returns>返回</returns>
        public async Task<ScreenStyleTemplate> CreateOrUpdateScreenTemplateAsync(string bventId, ScreenStyleTemplate template)
        {
            // Create and update share one call; the template returned is the one from the API
            // response.
            return await HttpApi.Resolve<IExtScreenTemplateClientApi>().CreateOrUpdateTemplateAsync(bventId, template);
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="bventId">会议ID</param>
        /// <param name="templateId">模板ID</param>
        /// <returns>返回</returns>
        public async Task<bool> DeleteTemplateAsync(string bventId, string templateId)
        {
            return await HttpApi.Resolve<IExtScreenTemplateClientApi>().DeleteTemplateAsync(bventId, templateId);
        }

        /// <summary>
        /// 获取屏幕模板列表
        /// </summary>
        /// <param name="bventId">会议ID</param>
        /// <param name="screenType">屏幕类型</param>
        /// <returns>返回</returns>
        public async Task<List<ScreenStyleTemplate>> GetScreenStyleTemplatesAsync(string bventId, string screenType = "")
        {
            // screenType defaults to an empty string and is forwarded as is, so any filtering by
            // type happens in the API call rather than here.
            return await HttpApi.Resolve<IExtScreenTemplateClientApi>().GetScreenStyleTemplatesAsync(bventId, screenType);
        }

        /// <summary>
        /// 获取屏幕样式
        /// </summary>
        /// <param name="templateId">模板ID</param>
        /// <returns>返回</returns>
        public async Task<ScreenStyleTemplate> GetScreenTemplateAsync(string templateId)
        {
            return await HttpApi.Resolve<IExtScreenTemplateClientApi>().GetScreenTemplateAsync(templateId);
        }

        /// <summary>
        /// 初始化屏幕样式模板
        /// </summary>
        /// <param name="bventId">会议ID</param>
        /// <param name="screenType">屏幕类型</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <returns>返回</returns>
        public async Task<ScreenStyleTemplate> InitNewScreenTemplateAsync(string bventId, string screenType, int width, int height)
        {
            // width and height are forwarded without range checks, so zero or negative sizes reach
            // the API unchanged.
            return await HttpApi.Resolve<IExtScreenTemplateClientApi>().InitNewScreenTemplateAsync(bventId, screenType, width, height);
        }

        /// <summary>
        /// 判断是否重名
        /// </summary>
        /// <param name="bventId">会议ID</param>
        /// <param name="templateName">模板名字</param>
        /// <param name="excludeTemplateId">排除模板ID</param>
        /// <returns>返回</returns>
        public async Task<bool> IsExistTemplateNameAsync(string bventId, string templateName, string excludeTemplateId = "")
        {
            // The name and exclusion id are packed into a request object, while bventId stays a
            // separate argument; excludeTemplateId defaults to an empty string and is sent as
            // given.
            var request = new IsExitsTemplateNameRequest()
            {
                ExcludeTemplateId = excludeTemplateId,
                TemplateName = templateName
            };
            return await HttpApi.Resolve<IExtScreenTemplateClientApi>().IsExistTemplateNameAsync(bventId, request);
        }

        /// <summary>
        /// 按最后更新时间查找差异化模板数数量
        /// </summary>
        /// <param name="bventId">会议ID</param>
        /// <param name="lastUpdateTime">最后更新时间</param>
        /// <returns>返回</returns>
        public async Task<int> GetDiffExternalScreenCountAsync(string bventId, System.DateTime? lastUpdateTime)
        {
            // A null lastUpdateTime is forwarded as null rather than replaced by a default time.
            return await HttpApi.Resolve<IExtScreenTemplateClientApi>().GetDiffExternalScreenCountAsync(bventId, lastUpdateTime).ConfigureAwait(false);
        }
    }
}
