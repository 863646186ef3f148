/*
 * Exposes the local login and session endpoints under api/users, forwarding each call to
 * ILoginUserService. Results go back either wrapped in LocalServiceResponse, whose success flag is
 * derived from the result, or as a plain 200 OK body. ClientId and ClientToken are
 * BaseApiController properties that ClientAuthenticationFilterAttribute fills from request
 * headers. Most actions allow anonymous access; Logout and AuthCode lack AllowAnonymous, so under
 * that filter they need Basic credentials whose password matches a logged-in user's ClientId.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Entity.LocalServiceResponse;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.Services;
using Velraren.OnsiteClient.Repository;

namespace Velraren.OnsiteClient.LocalServices.Controllers
{
    [RoutePrefix("api/users")]
    public class UsersController : BaseApiController
    {
        private readonly ILoginUserService _loginUserService;

        /// <summary>
        /// The service arrives through the constructor, so a dependency resolver has to be
        /// configured for Web API to create this controller.
        /// </summary>
        public UsersController(ILoginUserService loginUserService)
        {
            _loginUserService = loginUserService;
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("LoginAsync")]
        public async Task<LocalServiceResponse<string>> LoginAsync(string tenantId, string account, string password)
        {
            // ClientId comes from the ClientId header. A null or blank token is reported as a
            // failed login, and the token itself is returned as the data.
            string token = await _loginUserService.LoginAsync(tenantId, account, password, ClientId);
            return new LocalServiceResponse<string>(!string.IsNullOrWhiteSpace(token), "", token);
        }
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("LoginByCode")]
        public async Task<LocalServiceResponse<string>> LoginByCodeAsync(string tenantId, string account, string code, bool isMobile)
        {
            // Works like LoginAsync but verifies with a code instead of a password; isMobile is
            // passed through unchanged.
            string token = await _loginUserService.LoginByCodeAsync(tenantId, account, code, ClientId, isMobile);
            return new LocalServiceResponse<string>(!string.IsNullOrWhiteSpace(token), "", token);
        }

        [AllowAnonymous]
        [HttpGet]
        [Route("GeAuthCode")]
        public async Task<IHttpActionResult> GeAuthCode()
        {
            // Returns the service result as a plain 200 body, without the LocalServiceResponse
            // wrapper the login actions use.
            var codeResult = await _loginUserService.GeAuthCode();
            return Ok(codeResult);
        }

        [AllowAnonymous]
        [HttpPost]
        [Route("SendVerificationCode")]
        public async Task<IHttpActionResult> SendVerificationCode([FromBody] AuthCodeRequest authCode,
            string account, bool isMobile)
        {
            // authCode is bound from the request body, while account and isMobile bind from the
            // query string.
            var result = await _loginUserService.SendVerificationCode(authCode, account, isMobile);
            return Ok(result);
        }
        /// <summary>
        /// 设置当前菜单服务类型
        /// </summary>
        /// <param name="appServiceType"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("SetCurrentAppServiceType")]
        public LocalServiceResponse<bool> SetCurrentAppServiceType(string appServiceType)
        {
            // The returned boolean serves as both the success flag and the data.
            var result = _loginUserService.SetCurrentAppServiceType(appServiceType);
            return new LocalServiceResponse<bool>(result, "", result);
        }
        /// <summary>
        /// 设置当前应用语言文化名称
        /// </summary>
        /// <param name="appCultureName"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("SetCurrentAppCultureName")]
        public async Task<LocalServiceResponse<bool>> SetCurrentAppCultureNameAsync(string appCultureName)
        {
            var result =await _loginUserService.SetCurrentAppCultureNameAsync(appCultureName);
            return new LocalServiceResponse<bool>(result, "", result);
        }

        /// <summary>
        /// 获取当前菜单服务类型
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("LoadCurrentAppServiceType")]
        public LocalServiceResponse<string> LoadCurrentAppServiceType()
        {
            // An empty or whitespace value is reported as unsuccessful but is still returned as
            // data.
            var result = _loginUserService.LoadCurrentAppServiceType();
            return new LocalServiceResponse<string>(!string.IsNullOrWhiteSpace(result), "", result);
        }

        /// <summary>
        /// 获取当前菜单文化信息
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("LoadCurrentAppCultureName")]
        public LocalServiceResponse<string> LoadCurrentAppCultureName()
        {
            var result = _loginUserService.LoadCurrentAppCultureName();
            return new LocalServiceResponse<string>(!string.IsNullOrWhiteSpace(result), "", result);
        }
       /// <summary>
        /// 本地自动登录
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("AutoLogin")]
        public async Task<LocalServiceResponse<bool>> AutoLogin()
        {
            // Uses the ClientToken header rather than a parameter, so a request without that
            // header passes null to the service.
            var result = await _loginUserService.AutoLoginAsync(ClientToken);
            return new LocalServiceResponse<bool>(result, "", result);
        }

        /// <summary>
        /// 加载当前登录用户
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("LoadCurrentLoginUser")]
        public async Task<LocalServiceResponse<LoginUser>> LoadCurrentLoginUser()
        {
            // Success is true only when a user is found for the ClientToken header.
            var result = await _loginUserService.GetLoginUserAsync(ClientToken);
            return new LocalServiceResponse<LoginUser>(result != null, "", result);
        }

        /// <summary>
        /// 注销当前登录用户
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Logout")]
        public async Task<IHttpActionResult> LogoutAsync(string clientToken)
        {
            // Requires Basic authentication because AllowAnonymous is absent. The token to end
            // comes from the query string, not from the ClientToken header.
            var result = await _loginUserService.LogoutAsync(clientToken);
            return Ok(result);
        }

        /// <summary>
        /// 获取登录列表
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        [Route("LoginRecords")]
        public async Task<IHttpActionResult> GetLoginRecordsAsync()
        {
            // Records are looked up by the ClientId header value.
            var result = await _loginUserService.GetLoginRecordsAsync(ClientId);
            return Ok(result);
        }


        /// <summary>
        /// Not anonymous, so the authentication filter must accept the Basic credentials before the
        /// code is requested for the ClientId header value.
        /// </summary>
        [HttpGet]
        [Route("AuthCode")]
        public async Task<IHttpActionResult> GetWebAuthCodeAsync()
        {
            var result = await _loginUserService.GetWebLoginAuthCodeAsync(ClientId);
            return Ok(result);
        }
    }
}
