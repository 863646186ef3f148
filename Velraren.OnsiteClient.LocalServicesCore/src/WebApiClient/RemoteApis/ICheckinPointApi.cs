/*
 * Declares a WebApiClient HTTP interface for a remote service's checkin-point endpoints, and each
 * method maps to one route. The interface-level ApiUriFilter attribute applies to every call, and
 * JsonReturn makes each response body deserialize from JSON into the declared return type.
 * GetDiffPageAsync fetches checkin points created or updated after a given tick value one page at
 * a time, so a caller repeats it with rising page numbers. The other methods send a JSON body and
 * get back a success flag or a typed response.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.CheckinPoint;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// 会议签到点
    /// </summary>
    [ApiUriFilter]
    [JsonReturn]
    public interface ICheckinPointApi : IRemoteApi
    {
        /// <summary>
        /// 按照日期拉取某个会议中某个日期之后创建的所有签到点，或某个日期之后更新过的签到点，分页返回
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="latestUpdateTimeTicks"></param>
        /// <returns></returns>
        [HttpGet("/Api/MobileHttpAggregator/CheckinPoints/GetAllCheckinPointsDiffPage/{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}")]
        ITask<PaginatedItemsBody<CheckinPoint>> GetDiffPageAsync(string bventId, int pageNo, int pageSize, long? latestUpdateTimeTicks = null);

        /// <summary>
        /// The route has no {bventId} placeholder, so bventId is not put into the path. The ids
        /// list is serialized as the JSON request body, and the server's bool result becomes the
        /// task's value.
        /// </summary>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/Delete")]
        ITask<bool> BatchDeleteAsync(string bventId, [JsonContent] List<string> ids);

        /// <summary>
        /// This works like BatchDeleteAsync, sending the list of ids as the JSON body to the
        /// archive route.
        /// </summary>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/Archive")]
        ITask<bool> BatchArchiveAsync(string bventId, [JsonContent] List<string> ids);

        /// <summary>
        /// This works like BatchArchiveAsync but posts to the restore route, so it pairs with
        /// archiving.
        /// </summary>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/Restore")]
        ITask<bool> BatchRestoreAsync(string bventId, [JsonContent] List<string> ids);

        /// <summary>
        /// Unlike the bool-returning calls, the login result comes wrapped in BizResult, so callers
        /// read the response payload from that wrapper.
        /// </summary>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/CheckinClerkLogin")]
        ITask<BizResult<CheckinClerkLoginResponse>> CheckinClerkLoginAsync([JsonContent] CheckinClerkLoginRequest request);

        /// <summary>
        /// 设置会议线下签到状态
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/SetOfflineCheckin/{bventId}")]
        ITask<bool> SetOfflineCheckinAsync(string bventId, [JsonContent] SetOfflineCheckinRequest request);

        /// <summary>
        /// The route is under users rather than CheckinPoints. The request is sent as JSON, and the
        /// reply is deserialized straight into GetAuthQrCodeResponse.
        /// </summary>
        [HttpPost("/Api/MobileHttpAggregator/users/GetAuthQrCode")]
        ITask<GetAuthQrCodeResponse> GetAuthQrCodeAsync([JsonContent] GetAuthQrCodeRequest request);

        /// <summary>
        ///  更新会议签到的签到点标签
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/UpdateTag/{bventId}")]
        ITask<bool> UpdateCheckinPointTagAsync(string bventId, [JsonContent] UpdateCheckinPointTagRequest request);

        /// <summary>
        /// 更新会议签到的签到范围（只更新签到范围）
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/UpdateCheckinRange/{bventId}")]
        ITask<bool> UpdateCheckinRangeAsync(string bventId, [JsonContent] UpdateCheckinRangeRequest request);

        /// <summary>
        /// 编辑单位签到点
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/EditOrganizationCheckinPoint")]
        ITask<bool> EditOrganizationCheckinPointAsync([JsonContent] CreateOrUpdateCheckinPointRequest request);

        /// <summary>
        /// 创建单位签到点
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/MobileHttpAggregator/CheckinPoints/CreateCheckinPointOfOrganization")]
        ITask<bool> CreateOrganizationCheckinPointAsync([JsonContent] CreateOrUpdateCheckinPointRequest request);
    }
}
