/*
 * Keeps logged-in accounts and some client-wide settings in process memory behind the singleton
 * Default. The settings are tenant id, app service type and culture name. A user is loaded from
 * the login-user repository on its first lookup and then cached in _caches by local user id.
 * AutoLoginAsync makes a user current: it copies the user's tenant and service type into the
 * shared settings and puts a claims principal on Thread.CurrentPrincipal, which
 * GetCurrentUserAsync later reads back. Token refreshes go through the remote login API, run one
 * at a time under a semaphore and are saved through the repository.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Infrastructure.EventHandler.EventArgs;
using Velraren.OnsiteClient.Infrastructure.Session;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.SsoLogin;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Repository.Interfaces;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore
{
    /// <summary>
    /// 内存中维护已登录账号
    /// </summary>
    public class InMemoryUserCenter
    {
        /// <summary>
        /// Backs the cache: it is read on a cache miss, written after token, run-model,
        /// organization and active-event changes, and deleted from on logout.
        /// </summary>
        private readonly ILoginUserRepository _repository;

        /// <summary>
        /// 已登录的账号池
        /// </summary>
        private readonly ConcurrentDictionary<string, LoginUser> _caches = new ConcurrentDictionary<string, LoginUser>();
        /// <summary>
        /// Holds one entry under _catheKeyAppServiceType; the constructor seeds it with the default
        /// code, so the setter normally finds a value to compare against.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _cacheAppServiceType = new ConcurrentDictionary<string, string>();
        private readonly string _catheKeyAppServiceType = "KeyAppServiceType";

        /// <summary>
        /// Holds the tenant id under _catheKeyTenantId; it stays empty until SetCurrentTenantId
        /// runs, and until then the getter returns a fixed fallback.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _cacheStrings = new ConcurrentDictionary<string, string>();
        private readonly string _catheKeyAppCultureName = "KeyAppCultureName";

        /// <summary>
        /// Holds the culture name the user chose; while it is empty, GetCurrentAppCultureName
        /// derives a value from the thread culture instead.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _cacheAppCultureName = new ConcurrentDictionary<string, string>();
        private readonly string _catheKeyTenantId = "TenantId";

        private bool _isRefreshingToken;
        /// <summary>
        /// One-slot lock, so at most one token refresh runs at a time across all users.
        /// </summary>
        private readonly SemaphoreSlim _refreshTokenLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Private, so Default is the only instance and every cache above is shared through it.
        /// </summary>
        private InMemoryUserCenter()
        {
            _repository = new LoginUserRepository();
            _cacheAppServiceType.TryAdd(_catheKeyAppServiceType, AppServiceTypeEnum.Default.Code);
        }

        public static readonly InMemoryUserCenter Default = new InMemoryUserCenter();

        public string GetCurrentTenantId()
        {
            var ret = "";
            if (_cacheStrings.TryGetValue(_catheKeyTenantId, out ret))
            {
                return ret;
            }

            return "31";
        }

        public bool SetCurrentTenantId(string tenantId)
        {
            var ret = "";
            if (_cacheStrings.TryGetValue(_catheKeyTenantId, out ret))
            {
                // An unchanged tenantId returns true without writing. Otherwise TryUpdate succeeds
                // only if the entry still holds ret, so a concurrent change between the read and
                // the update makes this return false.
                return tenantId == ret || _cacheStrings.TryUpdate(_catheKeyTenantId, tenantId, ret);
            }

            // On the first call the entry is added; this returns false only if another thread
            // added it in between.
            return _cacheStrings.TryAdd(_catheKeyTenantId, tenantId);
        }

        public string GetCurrentAppServiceType()
        {
            var ret = "";

            if (_cacheAppServiceType.TryGetValue(_catheKeyAppServiceType, out ret))
            {
                return ret;
            }

            return AppServiceTypeEnum.Default.Code;
        }

        public bool SetCurrentAppServiceType(string appServiceType)
        {
            var ret = "";
            // Same compare-and-swap as SetCurrentTenantId: an unchanged value returns true, and a
            // value changed since the read makes TryUpdate fail.
            if (_cacheAppServiceType.TryGetValue(_catheKeyAppServiceType, out ret))
            {
                return appServiceType == ret ||
                    _cacheAppServiceType.TryUpdate(_catheKeyAppServiceType, appServiceType, ret);
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the stored name was first added or actually changed. Passing the
        /// name already stored returns false, whereas the other setters return true for an
        /// unchanged value.
        /// </summary>
        public async Task<bool> SetCurrentAppCultureName(string appCultureName)
        {
            var ret = false;
            var oldCultureName = "";
            if (_cacheAppCultureName.TryGetValue(_catheKeyAppCultureName, out oldCultureName))
            {
                if (appCultureName != oldCultureName)
                {
                    ret = _cacheAppCultureName.TryUpdate(_catheKeyAppCultureName, appCultureName, oldCultureName);
                }
            }
            else
            {
                ret = _cacheAppCultureName.TryAdd(_catheKeyAppCultureName, appCultureName);
            }

            return ret;
        }

        public string GetCurrentAppCultureName()
        {
            var ret = "";
            if (_cacheAppCultureName.TryGetValue(_catheKeyAppCultureName, out ret))
            {
                return ret;
            }
            var ci = CultureInfo.CurrentCulture;

            // With no stored choice, the thread's current culture is used if
            // ConstDictionarys.Cultures lists its name. For example, en-US is returned if it is
            // listed; any culture that is not listed yields zh-CN.
            if (ci != null && ConstDictionarys.Cultures.ContainsKey(ci.Name)) return ci.Name;
            return "zh-CN";

        }

        public bool IsEnglish()
        {
            // Exact, case-sensitive match, so en-GB or en-us gives false.
            return GetCurrentAppCultureName() == "en-US";
        }

        /// <summary>
        /// Loads the user through GetLoginUserAsync with token refresh enabled, so this can throw.
        /// For an unknown id it returns null and changes no shared state.
        /// </summary>
        public async Task<LoginUser> AutoLoginAsync(string localUserId)
        {
            var loginUser = await GetLoginUserAsync(localUserId);
            if (loginUser != null)
            {
                var principal = new ClaimsPrincipal();
                var claims = new OnsiteClaims
                {
                    TenantId = loginUser.TenantId,
                    ServiceType = loginUser.ServiceType,
                    LocalUserId = loginUser.Id,
                    UserId = loginUser.UserId,
                    ClientId = loginUser.ClientId,
                    Name = loginUser.UserName,
                    AccessToken = loginUser.AccessToken,
                    RefreshToken = loginUser.RefreshToken,
                    CultureName = loginUser.CultureName
                };
                SetCurrentAppServiceType(loginUser.ServiceType);
                SetCurrentTenantId(loginUser.TenantId);
                var identity = new OnsiteClaimsIdentity(claims.GetClaims());
                principal.AddIdentity(identity);
                // GetStoredUserId reads LocalUserId back from this principal, which lets later
                // GetCurrentUserAsync calls resolve this user.
                Thread.CurrentPrincipal = principal;
            }
            return loginUser;
        }

        /// <summary>
        /// Returns the cached or stored user, or null for an unknown id. When autoRefreshToken is
        /// set and TokenWillExpired is true, the token is refreshed first, and an exception is
        /// thrown if the refresh returns false.
        /// </summary>
        public async Task<LoginUser> GetLoginUserAsync(string localUserId, bool autoRefreshToken = true)
        {
            var user = await InnerGetLoginUserAsync(localUserId);
            if (user != null && autoRefreshToken && user.TokenWillExpired)
            {
                // Gives up without calling the server when the stored expiry is more than 48 hours
                // in the past. For example, an expiry three days ago gives 72 > 48 and throws; an
                // expiry 10 hours ago goes on to the refresh.
                if ((DateTime.Now - user.TokenExpiresTime).TotalHours > 48)
                {
                    throw new Exception("登录已超时，请重新登录");
                }

                var ret = await TryRefreshTokenAsync(user);
                if (ret)
                {
                    return user;
                }

                throw new Exception("登录已超时，请重新登录");
            }

            return user;
        }

        /// <summary>
        /// Cache-first lookup with no token handling. A repository miss returns null and caches
        /// nothing, so the next call queries the repository again.
        /// </summary>
        private async Task<LoginUser> InnerGetLoginUserAsync(string localUserId)
        {
            if (!_caches.TryGetValue(localUserId, out var loginUser))
            {
                loginUser = await _repository.GetAsync(localUserId);
                if (loginUser == null) return loginUser;
                // GetOrAdd keeps an entry another caller inserted in the meantime, but this call
                // still returns the instance it loaded itself.
                _caches.GetOrAdd(localUserId, loginUser);
            }

            return loginUser;
        }

        /// <summary>
        /// Under the semaphore, rechecks TokenWillExpired, so a caller that waited behind a refresh
        /// of the same user object skips the remote call. Returns false only when the login API
        /// returns null. Exceptions from the API or repository propagate after the lock is
        /// released, and every other path returns true.
        /// </summary>
        private async Task<bool> TryRefreshTokenAsync(LoginUser user)
        {
            await _refreshTokenLock.WaitAsync();
            try
            {
                if (user.TokenWillExpired && !_isRefreshingToken)
                {
                    _isRefreshingToken = true;
                    // Sends the stored refresh token; the response supplies new access and refresh
                    // tokens, a lifetime in seconds and a token type.
                    var ret = await HttpApi.Resolve<ILoginApi>().RefreshTokenAsync(new RefreshTokenRequest
                    {
                        Refresh_token = user.RefreshToken
                    });
                    if (ret == null)
                    {
                        _isRefreshingToken = false;
                        return false;
                    }
                    // Expiry is local now plus Expires_in; for example, 7200 gives a time two
                    // hours from now.
                    var exptime = DateTime.Now.AddSeconds(ret.Expires_in);
                    //修改数据库
                    user.RefreshToken = ret.Refresh_token;
                    user.AccessToken = ret.Access_token;
                    user.TokenExpiresTime = exptime;
                    user.TokenType = ret.Token_type;
                    // When the user came from the cache, other callers already see the new tokens
                    // through the shared instance; this call saves them to the repository.
                    await _repository.UpdateAsync(user);
                    _isRefreshingToken = false;
                }
            }
            finally
            {
                _isRefreshingToken = false;
                // Runs even when the API call or the update throws, so the lock is always
                // released.
                _refreshTokenLock.Release();
            }

            return await Task.FromResult(true);
        }

        /// <summary>
        /// Looks the user up without the automatic refresh path, then attempts a refresh, which
        /// calls the API only if TokenWillExpired is true. Returns false for an unknown id.
        /// </summary>
        public async Task<bool> RefreshTokenAsync(string localUserId)
        {
            var user = await InnerGetLoginUserAsync(localUserId);
            return user != null && await TryRefreshTokenAsync(user);
        }

        public async Task<bool> RefreshTokenAsync(LoginUser loginUser)
        {
            return loginUser != null && await TryRefreshTokenAsync(loginUser);
        }

        /// <summary>
        /// 上次登录的用户
        /// </summary>
        /// <returns></returns>
        public async Task<LoginUser> GetLastActiveUserAsync(bool autoRefreshToken = false)
        {
            // Takes the key of the last entry in the dictionary's enumeration order. An empty
            // cache yields a default pair with a null key, so the method returns null.
            var localUserId = _caches.LastOrDefault().Key;
            if (!string.IsNullOrWhiteSpace(localUserId))
            {
                // autoRefreshToken defaults to false here, so a user whose token is about to
                // expire is returned without a refresh.
                return await GetLoginUserAsync(localUserId, autoRefreshToken);
            }
            return null;
        }

        private string GetStoredUserId()
        {
            // Reads LocalUserId from the claims that AutoLoginAsync placed on
            // Thread.CurrentPrincipal.
            return new OnsiteClaims(Thread.CurrentPrincipal as ClaimsPrincipal).LocalUserId;
        }

        /// <summary>
        /// 当前登录用户，如果没有，返回上次登录的用户
        /// </summary>
        /// <param name="notFoundReturnLastActiveUser"></param>
        /// <returns></returns>
        public async Task<LoginUser> GetCurrentUserAsync(bool notFoundReturnLastActiveUser = false)
        {
            var userId = GetStoredUserId();
            LoginUser user = null;
            if (!string.IsNullOrWhiteSpace(userId))
            {
                // Uses the refreshing path, so this throws when the current user's token cannot be
                // renewed.
                user = await GetLoginUserAsync(userId);
            }

            if (user == null && notFoundReturnLastActiveUser)
            {
                // Falls back only when no current id is set or that id is unknown; the fallback
                // does not refresh tokens.
                user = await GetLastActiveUserAsync();
            }

            return user;
        }

        public async Task<LoginUser> LogoutAsync(string userId)
        {
            // Only a cached user is deleted; an id that was never loaded returns null and leaves
            // the repository untouched. The cache entry is removed even if the delete fails, but
            // the event is published only on success.
            if (_caches.TryRemove(userId, out var loginUser) && loginUser != null)
            {
                var ret = await _repository.DeleteAsync(loginUser.Id);
                if (ret)
                {
                    EventBus.Publish("UserLogout", new UserLogoutEventArgs(loginUser));
                }
            }
            return loginUser;
        }

        /// <summary>
        /// Resolves the current user through the thread principal, so it can throw on a failed
        /// refresh. With no current user nothing is written and true is returned.
        /// </summary>
        public async Task<bool> RefreshCurrentUserActiveBventIdAsync(string bventId)
        {
            var loginUser = await GetCurrentUserAsync();
            if (loginUser != null)
            {
                loginUser.ActiveBventId = bventId;
                return await _repository.UpdateAsync(loginUser);
            }
            return true;
        }

        public async Task<LoginUser> SwitchRunModelAsync(String localUserId, RunModel model)
        {
            var user = await InnerGetLoginUserAsync(localUserId);
            // Writes to the repository only when the run model actually changes; either way it
            // returns the user, or null for an unknown id.
            if (user != null && user.RunModel != model)
            {
                user.RunModel = model;
                await _repository.UpdateAsync(user);
            }
            return user;
        }

        public async Task<LoginUser> SwitchOrganizationAsync(string localUserId, string orgId)
        {
            var user = await InnerGetLoginUserAsync(localUserId);
            if (user != null)
            {
                user.TopOrgId = orgId;
                // Always writes, even when orgId equals the current TopOrgId.
                await _repository.UpdateAsync(user);
                //缓存替换
                _caches.TryRemove(localUserId, out var oldUser);
                // The object put back is the one just updated, so the cache entry holds the new
                // TopOrgId.
                _caches.GetOrAdd(localUserId, user);
            }
            return user;
        }
    }
}
