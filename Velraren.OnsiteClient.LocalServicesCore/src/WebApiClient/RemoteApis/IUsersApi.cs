/*
 * Declares one call that gets, for a device, a code used to sign the logged-in user into the web
 * app.
 */
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using System;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// No route placeholder names deviceId, so it is sent as a query string value, and the code
    /// comes back inside BizResult.
    /// </summary>
    [ApiUriFilter]
    [JsonReturn]
    [TraceFilter(OutputTarget = OutputTarget.Console)]
    public interface IUsersApi: IRemoteApi
    {
        /// <summary>
        /// 获取登录用户名授权码(用于在web单独登录)
        /// </summary>
        [HttpGet("/Api/MobileHttpAggregator/Users/AuthCode")]
        ITask<BizResult<string>> GetLoginUserWebAuthCodeAsync(string deviceId);
    }
}
