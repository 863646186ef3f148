using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    /// <summary>
    /// 签到人员登录
    /// </summary>
    public interface ILoginUserService : IBaseService<LoginUser>
    {
        /// <summary>
        /// 账号密码登录
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        Task<string> LoginAsync(string tenantId, string account, string password,string clientId);

        /// <summary>
        /// 验证码登录
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="code"></param>
        /// <param name="clientId"></param>
        /// <param name="isMobile"></param>
        /// <returns></returns>
        Task<string> LoginByCodeAsync(string tenantId, string account, string code, string clientId, bool isMobile);

        /// <summary>
        /// 根据签到人员的Id查询实体
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<LoginUser> GetLoginUserAsync(string userId);

        /// <summary>
        /// 获取验证码图片
        /// </summary>
        /// <returns></returns>
        Task<AuthCodeResponse<AuthCode>> GeAuthCode();

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        Task<AuthCodeResponse<bool>> SendVerificationCode(AuthCodeRequest authCode,string account,bool isMobile);

        /// <summary>
        /// 自动登录
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<bool> AutoLoginAsync(string userId);

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<bool> LogoutAsync(string userId);

        /// <summary>
        /// 获取最近10条登录记录
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<LoginRecord>> GetLoginRecordsAsync(string clientId);

        Task<WebAuthCode> GetWebLoginAuthCodeAsync(string clientId);

        /// <summary>
        /// 设置当前所选择的服务环境
        /// </summary>
        /// <param name="appServiceType"></param>
        bool SetCurrentAppServiceType(string appServiceType);

        /// <summary>
        /// 读取当前所选服务环境
        /// </summary>
        /// <returns></returns>
        string LoadCurrentAppServiceType();

        Task<bool> SetCurrentAppCultureNameAsync(string appCultureName);

        string LoadCurrentAppCultureName();
    }
}
