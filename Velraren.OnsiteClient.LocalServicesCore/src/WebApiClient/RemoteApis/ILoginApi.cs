/*
 * Declares the sign-in calls to the token service and the related verification code calls.
 * Account, mobile code, refresh and check-in clerk logins all post form fields to the same
 * /connect/token route, differ only in the request object sent, and each yields a LoginToken. A
 * token is then passed to GetAccountInfo to read the account. The image code call and the two
 * SendVerificationCode overloads support code-based sign-in, and the overload used depends on
 * whether a mobile or an email request is passed.
 */
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.SsoLogin;
using System;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// This interface derives from IHttpApi directly rather than IRemoteApi and carries
    /// [OAuthUriFilter] instead of [ApiUriFilter], so its requests go through a different filter
    /// than the aggregator calls. Every request and response is also traced to the console.
    /// </summary>
    [OAuthUriFilter]
    [TraceFilter(OutputTarget = OutputTarget.Console)]
    public interface ILoginApi: IHttpApi
    {
        /// <summary>
        /// 账号登录
        /// </summary>
        /// <param name="request">登录请求</param>
        [HttpPost("/connect/token")]
        Task<LoginToken> AccountPasswordLoginAsync([FormContent] AccountLoginRequest request);

        /// <summary>
        /// 手机验证码登录
        /// </summary>
        /// <param name="request">登录请求</param>
        [HttpPost("/connect/token")]
        Task<LoginToken> MobileCodeLoginAsync([FormContent] CodeLoginRequest request);

        /// <summary>
        /// 刷新令牌
        /// </summary>
        /// <param name="request">刷新令牌</param>
        [HttpPost("/connect/token")]
        ITask<LoginToken> RefreshTokenAsync([FormContent] RefreshTokenRequest request);

        /// <summary>
        /// 签到员登录
        /// </summary>
        /// <param name="request">签到员登录请求</param>
        [HttpPost("/connect/token")]
        ITask<LoginToken> CheckinClerkLogin([FormContent] AccountTokenRequest request);



        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="token">令牌</param>
        [GetUserInfoFilter]
        [HttpGet("/connect/userinfo")]
        ITask<AccountInfo> GetAccountInfo(string token);
        /// <summary>
        /// 获取图片验证码
        /// </summary>
        [HttpGet("/api/authcode/image/code")]
        ITask<AuthCodeResponse<AuthCode>> GeAuthCode();
        /// <summary>
        /// 手机获取验证码
        /// </summary>
        /// <param name="code">验证手机信息</param>
        [HttpPost("/api/authcode/mobile/image-policy-send")]
        ITask<AuthCodeResponse<bool>> SendVerificationCode([JsonContent] AuthCodeMobileRequest code);
        /// <summary>
        /// 邮箱获取验证码
        /// </summary>
        /// <param name="code">验证邮箱信息</param>
        [HttpPost("/api/authcode/email/image-policy-send")]
        ITask<AuthCodeResponse<bool>> SendVerificationCode([JsonContent] AuthCodeEmailRequest code);

    }
}
