using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// System api
    /// </summary>
    public interface ISystemClientApi:ILocalClientApi
    {
        /// <summary>
        /// 切换运行模式
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet("/api/system/SwitchRunMode/{model}")]
        Task<bool> SwitchRunModelAsync(RunModel model);

        /// <summary>
        /// 切换组织
        /// </summary>
        /// <param name="orgId"></param>
        [HttpGet("/api/system/SwitchOrganization/{orgId}")]
        Task<bool> SwitchOrganizationAsync([PathQuery] string orgId);

        /// <summary>
        /// 获取策展人的组织列表
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/system/GetPlannerOrgs")]
        Task<List<Organization>> GetPlannerOrgsAsync();
    }
}
