/*
 * Declares the remote HTTP calls that delete and save attendee filter conditions; the WebApiClient
 * library builds the client from the route and body attributes, and each call returns the server's
 * yes-or-no result.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// Attributes on the interface apply to both methods; unlike IAttendeeApi, this one carries no
    /// TraceFilter or JsonReturn attribute.
    /// </summary>
    [ApiUriFilter]
    public interface IAttendeeCondtionProxyApi : IRemoteApi, IHttpApi
    {
        #region 筛选条件

        /// <summary>
        /// 删除筛选条件
        /// </summary>
        /// <param name="condtionId"></param>
        /// <returns></returns>
        [HttpGet("/api/MobileHttpAggregator/AttendeeCondition/DeleteAttendeeCondition")]
        Task<bool> DeleteAttendeeCondtion(string condtionId);

        /// <summary>
        /// 保存筛选条件
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/AttendeeCondition/SaveAttendeeCondition")]
        Task<bool> SaveAttendeeCondtion([JsonContent] AttendeeCondition request);

        #endregion
    }
}
