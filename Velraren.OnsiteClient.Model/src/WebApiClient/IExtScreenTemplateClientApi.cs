using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using System.Collections.Generic;
using WebApiClient;
using WebApiClient.Attributes;

using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    public interface IExtScreenTemplateClientApi : ILocalClientApi
    {
        /// <summary>
        /// 获取可用模板列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        [HttpGet("/api/screen/{bventId}/Templates/{screenType}")]
        ITask<List<ScreenStyleTemplate>> GetScreenStyleTemplatesAsync(string bventId, string screenType = "");

        /// <summary>
        /// 只删除模板
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        [HttpGet("/api/screen/{bventId}/DeleteTemplate/{templateId}")]
        ITask<bool> DeleteTemplateAsync(string bventId, string templateId);

        /// <summary>
        /// 获取模板部署信息
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        [HttpGet("/api/screen/{templateId}")]
        ITask<ScreenStyleTemplate> GetScreenTemplateAsync(string templateId);

        /// <summary>
        /// 初始化新的分屏模板
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="screenType"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        [HttpGet("/api/screen/{bventId}/InitNewTemplate/{screenType}/{width}/{height}")]
        ITask<ScreenStyleTemplate> InitNewScreenTemplateAsync(string bventId, string screenType,int width, int height);

        /// <summary>
        /// 保存或更新模板
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        [HttpPost("/api/screen/{bventId}/CreateOrUpdate")]
        ITask<ScreenStyleTemplate> CreateOrUpdateTemplateAsync(string bventId, [JsonContent] ScreenStyleTemplate template);

        /// <summary>
        /// 检查是否存在相同名称的模板
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/screen/{bventId}/IsExistName")]
        Task<bool> IsExistTemplateNameAsync(string bventId, [JsonContent] IsExitsTemplateNameRequest request);

        /// <summary>
        /// 获取服务器有多少个外屏处于待更新状态
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="lastUpdateTime"></param>
        /// <returns></returns>
        [HttpGet("/api/screen/GetDiffExternalScreenCount")]
        Task<int> GetDiffExternalScreenCountAsync(string bventId, System.DateTime? lastUpdateTime);
    }
}
