/*
 * Signs users of the onsite client in and out and keeps their session data, going through the
 * in-memory user center, a login repository and remote login APIs. Password, verification-code and
 * check-in clerk logins each obtain an OAuth-style token and then share GetUserInfoByTokenAsync.
 * That method fetches the account and user profile, builds a LoginUser, stores it and writes a
 * login record. Password logins first fetch an RSA public key from the API site and encrypt the
 * password with it. The API site address is chosen from configuration by the current app service
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Exceptions;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.SsoLogin;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using Velraren.OnsiteClient.Repository.Interfaces;
using Newtonsoft.Json;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    /// <summary>
    /// Service for the login user aggregate; most session state calls are forwarded to
    /// InMemoryUserCenter.Default rather than kept here.
    /// </summary>
    public class LoginUserService : AbstractBaseService<LoginUser>, ILoginUserService
    {
        const string USER_SENDVERIFICATIONCODE_ENC = "USER_SENDVERIFICATIONCODE_ENC";
        /// <summary>
        /// The same repository instance handed to the base class, kept with its login-specific type
        /// for inserting users and saving or reading login records.
        /// </summary>
        private readonly ILoginUserRepository _loginRepository;

        public LoginUserService(ILoginUserRepository repository)
            : base(repository)
        {
            _loginRepository = repository;
        }

        /// <summary>
        /// 读取请求的响应内容，响应和流用完即释放
        /// </summary>
        private static string ReadResponseText(WebRequest webRequest)
        {
            // GetResponse throws WebException for error status codes, so both callers wrap this in
            // try blocks; the using blocks dispose the reader and the response even when reading
            // fails.
            using (var response = (HttpWebResponse)webRequest.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public async Task<bool> AutoLoginAsync(string userId)
        {
            // Reports success only by whether the user center returned a non-null result; the
            // returned object itself is discarded.
            var x = await InMemoryUserCenter.Default.AutoLoginAsync(userId);
            return x != null;
        }
        /// <summary>
        /// 设置APP当前项目类型
        /// </summary>
        /// <param name="appServiceType"></param>
        /// <returns></returns>
        public bool SetCurrentAppServiceType(string appServiceType)
        {
            return InMemoryUserCenter.Default.SetCurrentAppServiceType(appServiceType);
        }
        /// <summary>
        /// 设置APP当前语言
        /// </summary>
        /// <param name="appCultureName"></param>
        /// <returns></returns>
        public async Task<bool> SetCurrentAppCultureNameAsync(string appCultureName)
        {
            return await InMemoryUserCenter.Default.SetCurrentAppCultureName(appCultureName);
        }
        /// <summary>
        /// 获取APP当前项目类型
        /// </summary>
        /// <returns></returns>
        public string LoadCurrentAppServiceType()
        {
            return InMemoryUserCenter.Default.GetCurrentAppServiceType();
        }
        /// <summary>
        /// 获取APP当前语言
        /// </summary>
        /// <returns></returns>
        public string LoadCurrentAppCultureName()
        {
            return InMemoryUserCenter.Default.GetCurrentAppCultureName();
        }
        /// <summary>
        /// 读取附近10条登录账号数据列表
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public async Task<IEnumerable<LoginRecord>> GetLoginRecordsAsync(string clientId)
        {
            // Delegates to the repository; any limit on how many records come back is applied
            // there, not in this method.
            return await _loginRepository.GetLoginRecordsAsync(clientId);
        }
        /// <summary>
        /// 获取登录用户
        /// </summary>
        /// <returns></returns>
        public async Task<LoginUser> GetLoginUserAsync(string userId)
        {
            // The true argument is passed through to the user center unchanged; this method adds
            // no checks of its own.
            return await InMemoryUserCenter.Default.GetLoginUserAsync(userId, true);
        }
        /// <summary>
        /// 用户登入
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public async Task<string> LoginAsync(string tenantId, string account, string password, string clientId)
        {
            // An account beginning with "#" is treated as a check-in clerk; the password goes to
            // the clerk API as given, and tenantId is not used on that path.
            if (account.StartsWith("#"))
            {
                return await this.CheckinClerkLogin(account, password, clientId);
            }

            string publicKeyString = "";
            try
            {

                //请求后台公钥
                var webRequest = WebRequest.Create(this.GetApiSiteUri() + "/Api/Security/Keys/v1/PublicKey");
                webRequest.Method = "GET";
                webRequest.ContentType = "application/json; charset=utf-8";

                // Any failure here, including the exception thrown just below for an unsuccessful
                // result, is caught, logged and rethrown as a plain Exception with a login-failed
                // message.
                var responseFromServer = ReadResponseText(webRequest);

                var publicKeyResult = JsonConvert.DeserializeObject<BizResult<String>>(responseFromServer);

                if (!publicKeyResult.IsSuccess)
                {
                    throw new Exception("登录失败：" + publicKeyResult.SysMessage + publicKeyResult.BusinessMessage);
                }
                publicKeyString = publicKeyResult.ReturnObj;
            }
            catch (Exception ex)
            {
                Logger.Error<LoginUserService>("调用Security获取公钥异常", ex);
                throw new Exception("登录失败：" + ex.Message);
            }


            // The tenant is recorded in the user center before the token request, so it stays set
            // even if the login below fails.
            InMemoryUserCenter.Default.SetCurrentTenantId(tenantId);
            var api = HttpApi.Resolve<ILoginApi>();
            // The password is sent only after encryption with the fetched public key; the account
            // name is sent unchanged.
            var token = await api.AccountPasswordLoginAsync(new AccountLoginRequest { username = account, password = this.PublicKeyEncrypt(publicKeyString, password) });
            if (token == null)
            {
                throw new Exception("登录失败，未返回数据");
            }
            // A non-blank Error in the token response is treated as a rejected login even when a
            // token object was returned.
            if (!string.IsNullOrWhiteSpace(token.Error))
            {
                throw new Exception("登录失败(" + token.Error + ")，" + token.Error_description);
            }

            return await this.GetUserInfoByTokenAsync(api, token, account, clientId);
        }

        private string PublicKeyEncrypt(string publicKeyString, string content)
        {
            // Expects the key as Base64 of an encoded public key that BouncyCastle can parse; the
            // cast fails if it is not an RSA key.
            RsaKeyParameters pubKey = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKeyString));
            var rsa = new System.Security.Cryptography.RSAParameters();
            // ToByteArrayUnsigned drops the sign byte that BigInteger would otherwise prepend,
            // which is the form RSAParameters expects for modulus and exponent.
            rsa.Modulus = pubKey.Modulus.ToByteArrayUnsigned();
            rsa.Exponent = pubKey.Exponent.ToByteArrayUnsigned();
            using (var provider = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                provider.ImportParameters(rsa);
                byte[] data = Encoding.UTF8.GetBytes(content);
                // The false flag selects PKCS#1 v1.5 padding rather than OAEP; the ciphertext goes
                // out as Base64.
                return Convert.ToBase64String(provider.Encrypt(data, false));
            }

        }

        private string GetApiSiteUri()
        {
            // The base URL used by both direct WebRequest calls; the key comes from application
            // settings, so a missing key gives null and a malformed request URL.
            string currentAppServiceType = InMemoryUserCenter.Default.GetCurrentAppServiceType();
            string ApiSiteUri = System.Configuration.ConfigurationManager.AppSettings["ApiSiteUri"];
            // Only the Overseas service type switches to the overseas setting; every other value,
            // including null, uses the default ApiSiteUri.
            if (currentAppServiceType == AppServiceTypeEnum.Overseas.Code)
            {
                ApiSiteUri = System.Configuration.ConfigurationManager.AppSettings["Overseas_ApiSiteUri"];
            }

            return ApiSiteUri;

        }




        /// <summary>
        /// 用户登入
        /// </summary>
        /// <param name="tenantId"></param>
        /// <param name="account"></param>
        /// <param name="code"></param>
        /// <param name="clientId"></param>
        /// <param name="isMobile"></param>
        /// <returns></returns>
        public async Task<string> LoginByCodeAsync(string tenantId, string account, string code, string clientId, bool isMobile)
        {
            InMemoryUserCenter.Default.SetCurrentTenantId(tenantId);
            var api = HttpApi.Resolve<ILoginApi>();
            // Exactly one of mobile or email carries the account, the other is sent as an empty
            // string; username and password are both filled with the account itself.
            var token = await api.MobileCodeLoginAsync(new CodeLoginRequest { mobile = isMobile ? account : "", email = isMobile ? "" : account, code = code, password = account, username = account });
            if (token == null)
            {
                throw new Exception("登录失败，未返回数据");
            }
            if (!string.IsNullOrWhiteSpace(token.Error))
            {
                throw new Exception("登录失败(" + token.Error + ")，" + token.Error_description);
            }

            // Password and code logins share the profile lookup; neither passes clerk-specific
            // arguments, so the defaults give an empty event, check-in point and TopOrgId.
            return await this.GetUserInfoByTokenAsync(api, token, account, clientId);
        }

        /// <summary>
        /// 签到员登录
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        /// <exception cref="OnsiteClientDomainException"></exception>
        /// <exception cref="Exception"></exception>
        public async Task<string> CheckinClerkLogin(string account, string password, string clientId)
        {
            //签到员登录
            var api = HttpApi.Resolve<ICheckinPointApi>();
            var req = new CheckinClerkLoginRequest { Account = account, Password = password };
            var clerkLoginResult = await api.CheckinClerkLoginAsync(req);
            // The clerk login counts as successful only when IsSuccess is true and BusinessCode is
            // exactly 0; anything else surfaces the business message.
            if (!clerkLoginResult.IsSuccess || clerkLoginResult.BusinessCode != 0)
            {
                throw new OnsiteClientDomainException("登录失败，" + clerkLoginResult.BusinessMessage);
            }
            if (clerkLoginResult.ReturnObj == null)
            {
                throw new OnsiteClientDomainException("登录失败，拉取用户信息失败");
            }
            // A clerk must be tied to an event and a check-in point; both ids are later stored on
            // the LoginUser, so a blank one rejects the login.
            if (clerkLoginResult.ReturnObj.BventId.IsNullOrWhiteSpace() || clerkLoginResult.ReturnObj.CheckinPointId.IsNullOrWhiteSpace())
            {
                throw new OnsiteClientDomainException("登录失败，获取会议信息失败");
            }

            var loginApi = HttpApi.Resolve<ILoginApi>();
            // The clerk's UserCode becomes the auth code and its AccountId the login user id,
            // bound to this device through clientId.
            var accountToken = new AccountTokenRequest { authCode = clerkLoginResult.ReturnObj.UserCode, loginUserId = clerkLoginResult.ReturnObj.AccountId, deviceId = clientId };
            var token = await loginApi.CheckinClerkLogin(accountToken);
            if (token == null)
            {
                throw new Exception("登录失败，未返回数据");
            }
            if (!string.IsNullOrWhiteSpace(token.Error))
            {
                throw new Exception("登录失败(" + token.Error + ")，" + token.Error_description);
            }

            // Passes isClerk true with the event, check-in point and top organisation taken from
            // the clerk result.
            return await this.GetUserInfoByTokenAsync(loginApi, token, account, clientId, clerkLoginResult.ReturnObj.BventId, clerkLoginResult.ReturnObj.CheckinPointId, clerkLoginResult.ReturnObj.TopOrgId, true);
        }

        private async Task<string> GetUserInfoByTokenAsync(ILoginApi loginApi, LoginToken token, string account, string clientId, string bventId = "", string checkinPointId = "", string topOrgId = "", bool isClerk = false)
        {
            // Expiry is taken from local time before the network calls, so it falls slightly
            // early: with Expires_in 7200 it is two hours after this line runs, not after the
            // token was issued.
            DateTime expiresTime = DateTime.Now.AddSeconds(token.Expires_in);

            // The account id from this call is both the key for the profile request and the stored
            // AccountId.
            var accountInfo = await loginApi.GetAccountInfo(token.Access_token);
            if (accountInfo == null || accountInfo.AccountId.IsNullOrWhiteSpace())
            {
                throw new OnsiteClientDomainException("登录失败，拉取用户信息失败");
            }
            BizResult<UserInfo> resp = null;
            try
            {
                //拉取会议人员信息
                var webRequest = WebRequest.Create(this.GetApiSiteUri() + "/Api/UserResource/AccountUser/v1/Info?accountId=" + accountInfo.AccountId);
                webRequest.Method = "GET";
                webRequest.Headers.Add("Authorization", "Bearer " + token.Access_token);
                webRequest.ContentType = "application/json; charset=utf-8";

                var responseFromServer = ReadResponseText(webRequest);

                resp = JsonConvert.DeserializeObject<BizResult<UserInfo>>(responseFromServer);
            }
            catch (Exception)
            {
                // The original exception is dropped; callers only see the generic login-failed
                // domain exception.
                throw new OnsiteClientDomainException("登录失败，拉取用户信息失败");
            }
            if (resp == null || !resp.IsSuccess || resp.ReturnObj == null)
            {
                throw new OnsiteClientDomainException("登录失败，拉取用户信息失败");
            }

            //注意： 如果是签到员，则表达式真实姓名加#进行标识：如#大明
            var loginUser = new LoginUser
            {
                AccountId = accountInfo.AccountId,
                AccountName = isClerk ? "#" + accountInfo.Name : accountInfo.AccountName.IsNullOrWhiteSpace() ? accountInfo.Name : accountInfo.AccountName,
                ServiceType = InMemoryUserCenter.Default.GetCurrentAppServiceType(),
                CultureName = InMemoryUserCenter.Default.GetCurrentAppCultureName(),

                UserId = resp.ReturnObj.UserId,
                TenantId = resp.ReturnObj.TenantId,   //会议人员所在组织
                ProfileImage = resp.ReturnObj.ProfileImage,
                UserName = resp.ReturnObj.FullName,
                Mobile = resp.ReturnObj.Mobile,
                Email = resp.ReturnObj.Email,


                TopOrgId = isClerk ? topOrgId : "",  //Clerk为签到经办人时，则TopOrgId为所负责的签到点所属组织， TenantId为当前会议所属组织

                AccessToken = token.Access_token,
                TokenExpiresTime = expiresTime,
                RefreshToken = token.Refresh_token,
                TokenType = token.Token_type,
                ClientId = clientId,
                ActiveBventId = bventId,
                CheckinPointId = checkinPointId,
                IsClerk = isClerk
            };
            // For clerks the profile full name is replaced with the login account string.
            if (isClerk)
            {
                loginUser.UserName = account;
            }
            // The id returned by the repository is what every login method hands back to its
            // caller.
            string clientUserId = await _loginRepository.InsertAsync(loginUser);

            //记录登录记录
            LoginRecord loginRecord = new LoginRecord { ClientId = clientId, LastLoginTime = DateTime.Now, Account = account };
            // Saved only after the user insert succeeds, so a failed insert leaves no login
            // record; the record holds the typed account, not the account id.
            await _loginRepository.SaveLoginRecordAsync(loginRecord);

            return clientUserId;
        }

        /// <summary>
        /// 用户登出
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>        
        public async Task<bool> LogoutAsync(string userId)
        {
            // As with auto login, success means only that the user center returned a non-null
            // value.
            var x = await InMemoryUserCenter.Default.LogoutAsync(userId);
            return x != null;
        }

        /// <summary>
        /// 获取AuthCode
        /// </summary>
        /// <returns></returns>
        public async Task<AuthCodeResponse<AuthCode>> GeAuthCode()
        {
            var api = HttpApi.Resolve<ILoginApi>();
            // Passes the remote result through unchanged, without checking it.
            return await api.GeAuthCode();
        }

        public async Task<AuthCodeResponse<bool>> SendVerificationCode(AuthCodeRequest request, string account, bool isMobile)
        {
            var api = HttpApi.Resolve<ILoginApi>();
            if (isMobile)
            {
                // The four captcha-related fields are copied unchanged; only the destination field
                // differs between the phone and email request types.
                var phonerequest = new AuthCodeMobileRequest
                {
                    businessType = request.businessType,
                    ticket = request.ticket,
                    code = request.code,
                    randStr = request.randStr,

                    mobile = account
                };
                return await api.SendVerificationCode(phonerequest);
            }
            else
            {
                var mailrequest = new AuthCodeEmailRequest
                {
                    businessType = request.businessType,
                    ticket = request.ticket,
                    code = request.code,
                    randStr = request.randStr,

                    email = account,
                };
                return await api.SendVerificationCode(mailrequest);
            }

        }

        /// <summary>
        /// 获取当前登录用户Web登录授权码
        /// </summary>
        /// <returns></returns>
        public async Task<WebAuthCode> GetWebLoginAuthCodeAsync(string clientId)
        {
            // Without a current user no remote call is made and the method throws the
            // not-logged-in exception at the end.
            var currentUser = await InMemoryUserCenter.Default.GetCurrentUserAsync(true);
            if (currentUser != null)
            {
                var iUserApi = HttpApi.Resolve<IUsersApi>();
                var x = await iUserApi.GetLoginUserWebAuthCodeAsync(clientId);
                if (x != null && x.IsSuccess)
                {
                    // Pairs the remote code with the current user's tenant and account id and the
                    // caller's client id.
                    return new WebAuthCode { TenantId = currentUser.TenantId, LoginUserId = currentUser.AccountId, Code = x.ReturnObj, ClientId = clientId };
                }
                else
                {
                    // The error text prefers BusinessMessage, then SysMessage; for a null result,
                    // or when both are blank, a fixed default message is used.
                    string msg = x == null ? null : string.IsNullOrWhiteSpace(x.BusinessMessage) ? x.SysMessage : x.BusinessMessage;
                    throw new OnsiteClientDomainException(string.IsNullOrWhiteSpace(msg) ? "获取Web授权码失败" : msg);
                }
            }

            throw new OnsiteClientDomainException("未登录");
        }
    }
}
