using Velraren.OnsiteClient.Model.ResponseEntities;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using System.Collections.Generic;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// 签到用户Api
    /// </summary>
    public interface IClientUserApi : ILocalClientApi
    {
        /// <summary>
        /// 登录接口
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        [HttpGet("/api/users/LoginAsync")]
        ITask<ClientApiResponse<string>> LoginAsync(string tenantId, string account, string password);

        /// <summary>
        /// 登录接口
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="code"></param>
        /// <param name="isMobile"></param>
        /// <returns></returns>
        [HttpGet("/api/users/LoginByCode")]
        ITask<ClientApiResponse<string>> LoginByCode(string tenantId, string account, string code, bool isMobile);

        /// <summary>
        /// Get character auth code
        /// </summary>
        [HttpGet("/api/users/GeAuthCode")]
        ITask<AuthCodeResponse<AuthCode>> GeAuthCode();

        /// <summary>
        /// Send verification code
        /// </summary>
        [HttpPost("/api/users/SendVerificationCode")]
        ITask<AuthCodeResponse<bool>> SendVerificationCode([JsonContent]AuthCodeRequest authCode, string account, bool isMobile);

        /// <summary>
        /// 自动登录
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/users/AutoLogin")]
        ITask<ClientApiResponse<bool>> AutoLogin();

        /// <summary>
        /// 设置当前客户端登录时访问的签到服务类型
        /// </summary>
        /// <param name="appServiceType"></param>
        /// <returns></returns>
        [HttpGet("/api/users/SetCurrentAppServiceType")]
        ITask<ClientApiResponse<bool>> SetCurrentAppServiceType(string appServiceType);

        /// <summary>
        /// 获取签到端当前登录时访问的签到服务类型
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/users/LoadCurrentAppServiceType")]
        ITask<ClientApiResponse<string>> LoadCurrentAppServiceType();

        /// <summary>
        /// 获取当前登录用户
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/users/LoadCurrentLoginUser")]
        ITask<ClientApiResponse<LoginUser>> LoadCurrentLoginUser();

        /// <summary>
        /// 设置当前客户端界面文化名称
        /// </summary>
        /// <param name="appCultureName"></param>
        /// <returns></returns>
        [HttpGet("/api/users/SetCurrentAppCultureName")]
        ITask<ClientApiResponse<bool>> SetCurrentAppCultureNameAsync(string appCultureName);


        /// <summary>
        /// 获取签到端当前界面文化名称
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/users/LoadCurrentAppCultureName")]
        ITask<ClientApiResponse<string>> LoadCurrentAppCultureName();


        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/users/Logout")]
        ITask<bool> LogoutAsync(string clientToken);


        /// <summary>
        /// 获取登录记录
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        [HttpGet("/api/users/LoginRecords")]
        ITask<IEnumerable<LoginRecord>> GetLoginRecordsAsync(string clientId);

        
        /// <summary>
        /// Get character auth code
        /// </summary>
        [HttpGet("/api/users/AuthCode")]
        ITask<WebAuthCode> GetWebAuthCodeAsync();

    }
}
