using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    public interface ISystemService
    {
        /// <summary>
        /// 判断本地是否联网
        /// </summary>
        /// <returns></returns>
        Task<bool> IsNetConnecttedAsync();

        /// <summary>
        /// 判断是否连接到互联网
        /// </summary>
        /// <returns></returns>
        Task<bool> IsConnectedToInternetAsync();

        /// <summary>
        /// 切换运行模式
        /// </summary>
        /// <param name="localUserId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        Task<bool> SwitchRunModelAsync(string localUserId,RunModel model);

        /// <summary>
        /// 切换机构
        /// </summary>
        /// <param name="localUserId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        Task<bool> SwitchOrganizationAsync(string localUserId,string orgId);

        /// <summary>
        /// 获取当前办展机构的主办方机构列表
        /// </summary>
        /// <returns></returns>
        Task<List<Organization>> GetPlannerOrgsAsync();
    }
}
