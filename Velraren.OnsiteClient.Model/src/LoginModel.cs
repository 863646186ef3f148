/*
 * Wraps the login and app-setting calls of IClientUserApi, plus one ISystemClientApi call,
 * resolving the proxy through HttpApi on each call. The methods differ mainly in how they treat
 * failure. Some let exceptions propagate. LoadCurrentLoginUser converts only WebApiClient HTTP
 * failures into an AppException. The two login methods turn an HTTP status failure into an
 * unsuccessful ClientApiResponse. The auth-code methods wrap every exception, and
 * GetLoginRecordsAsync swallows every exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.ResponseEntities;
using Velraren.OnsiteClient.Model.WebApiClient;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public class LoginModel : AbstractModelBase<LoginUser>, ILoginModel
    {
        public async Task<ClientApiResponse<bool>> AutoLogin()
        {
            return await HttpApi.Resolve<IClientUserApi>().AutoLogin().ConfigureAwait(false);
        }

        public async Task<ClientApiResponse<bool>> SetCurrentAppServiceType(string appServiceType)
        {
            return await HttpApi.Resolve<IClientUserApi>().SetCurrentAppServiceType(appServiceType).ConfigureAwait(false);
        }

        public async Task<ClientApiResponse<bool>> SetCurrentAppCultureName(string appCultureName)
        {

            return await HttpApi.Resolve<IClientUserApi>().SetCurrentAppCultureNameAsync(appCultureName);

        }

        public async Task<ClientApiResponse<string>> LoadCurrentAppServiceType()
        {
            return await HttpApi.Resolve<IClientUserApi>().LoadCurrentAppServiceType().ConfigureAwait(false);
        }

        public async Task<ClientApiResponse<string>> LoadCurrentAppCultureName()
        {
            return await HttpApi.Resolve<IClientUserApi>().LoadCurrentAppCultureName().ConfigureAwait(false);
        }

       
        /// <summary>
        /// Any exception, including a network failure, is swallowed and an empty list is returned,
        /// so callers cannot tell an error apart from having no records.
        /// </summary>
        public async Task<IEnumerable<LoginRecord>> GetLoginRecordsAsync(string clientId)
        {
            try
            {
                return await HttpApi.Resolve<IClientUserApi>().GetLoginRecordsAsync(clientId);
            }
            catch (System.Exception)
            {
                return new List<LoginRecord>();
            }
        }

        public async Task<ClientApiResponse<LoginUser>> LoadCurrentLoginUser()
        {
            try
            {
                return await HttpApi.Resolve<IClientUserApi>().LoadCurrentLoginUser().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Only HttpApiException and HttpStatusFailureException become an AppException with
                // a network-error message; anything else is rethrown with throw; so its original
                // stack trace survives.
                if (ex is HttpApiException || ex is HttpStatusFailureException)
                {
                    throw new AppException("网络异常", ex);
                }
                throw;
            }
            
        }
        public async Task<ClientApiResponse<string>> LoginByAccountAsync(string tenantId, string account, string password)
        {
            try
            {
                return await HttpApi.Resolve<IClientUserApi>().LoginAsync(tenantId, account, password).ConfigureAwait(false);
            }
            catch (System.Exception ex)
            {
                if (ex is HttpStatusFailureException)
                {
                    // On an HTTP status failure, the value awaited from GetRemoteException is
                    // returned inside an unsuccessful ClientApiResponse instead of an exception,
                    // so a rejected login reaches the caller as data; that value fills both the
                    // second and third constructor arguments, with 0 as the last.
                    var response = await new WebApiClient.ResponseMessage.RemoteException(
                        (HttpStatusFailureException)ex).GetRemoteException();
                   
                    return new ClientApiResponse<string>(false, response, response,0);
                }
                // Every other exception becomes an AppException with a network-error message; an
                // exception thrown by GetRemoteException inside the catch block propagates
                // unwrapped.
                throw new AppException("网络异常", ex);
            }
        }

        public async Task<ClientApiResponse<string>> LoginByCodeAsync(string tenantId, string account, string code, bool isMobile)
        {
            try
            {               
                return await HttpApi.Resolve<IClientUserApi>().LoginByCode(tenantId, account, code, isMobile);
            }
            catch (System.Exception ex)
            {
                // This uses the same translation as LoginByAccountAsync: a status failure returns
                // an unsuccessful response, and any other exception is wrapped.
                if (ex is HttpStatusFailureException)
                {
                    var response = await new WebApiClient.ResponseMessage.RemoteException(
                        (HttpStatusFailureException)ex).GetRemoteException();

                    return new ClientApiResponse<string>(false, response, response,0);
                }
                throw new AppException("网络异常", ex);
            }
        }

        public async Task<bool> LogoutAsync(string clientToken)
        {
            return await HttpApi.Resolve<IClientUserApi>().LogoutAsync(clientToken).ConfigureAwait(false);
        }

        public async Task<AuthCodeResponse<AuthCode>> GeAuthCode()
        {
            try
            {
                return await HttpApi.Resolve<IClientUserApi>().GeAuthCode().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Every exception is wrapped as a network-error AppException, including ones
                // unrelated to the network, so callers only need to catch AppException.
                throw new AppException("网络异常", ex);
            }
          
        }

        public async Task<AuthCodeResponse<bool>> SendVerificationCode(AuthCodeRequest authCode,string account,bool isMobile)
        {
            try
            {
                return await HttpApi.Resolve<IClientUserApi>().SendVerificationCode(authCode,account,isMobile).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // This applies the same blanket wrapping as GeAuthCode.
                throw new AppException("网络异常", ex);
            }

        }

        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            return await HttpApi.Resolve<IClientUserApi>().GetWebAuthCodeAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the other methods, this one resolves ISystemClientApi rather than IClientUserApi.
        /// </summary>
        public async Task<List<Organization>> GetPlannerOrgsAsync()
        {
            return await HttpApi.Resolve<ISystemClientApi>().GetPlannerOrgsAsync().ConfigureAwait(false);
        }
    }
}
