using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Model.ResponseEntities;

namespace Velraren.OnsiteClient.Model.Interfaces
{
    public interface ILoginModel : IModelBase<LoginUser>
    {
        /// <summary>
        /// 获取客户端token
        /// </summary>
        /// <param name="account"></param>
        /// <param name="tenantId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Task<ClientApiResponse<string>> LoginByAccountAsync(string tenantId, string account, string password);



        /// <summary>
        /// 通过验证码方式登录
        /// </summary>
        /// <param name="account"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        Task<ClientApiResponse<string>> LoginByCodeAsync(string tenantId, string account, string code,bool isMobile);

        /// <summary>
        /// 自动登录
        /// </summary>
        /// <returns></returns>
        Task<ClientApiResponse<bool>> AutoLogin();

        /// <summary>
        /// 多语言服务接口设置
        /// </summary>
        /// <param name="appServiceType"></param>
        /// <returns></returns>
        Task<ClientApiResponse<bool>> SetCurrentAppServiceType(string appServiceType);

        Task<ClientApiResponse<bool>> SetCurrentAppCultureName(string appServiceType);

        /// <summary>
        /// 检索当前应用服务类型
        /// </summary>
        /// <returns></returns>
        Task<ClientApiResponse<string>> LoadCurrentAppServiceType();

        Task<ClientApiResponse<LoginUser>> LoadCurrentLoginUser();

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        Task<bool> LogoutAsync(string clientToken);

        /// <summary>
        /// 获取登录记录
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<LoginRecord>> GetLoginRecordsAsync(string clientId);

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <returns></returns>
        Task<AuthCodeResponse<AuthCode>> GeAuthCode();

        Task<AuthCodeResponse<bool>> SendVerificationCode(AuthCodeRequest authCode, string account, bool isMobile);

        /// <summary>
        /// 获取Web授权代码
        /// </summary>
        /// <returns></returns>
        Task<WebAuthCode> GetWebAuthCodeAsync();

        Task<List<Organization>> GetPlannerOrgsAsync();

        Task<ClientApiResponse<string>> LoadCurrentAppCultureName();
    }
}
