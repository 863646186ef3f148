using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Requests;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    ///  <summary>
    ///会议统计数据
    ///  </summary>
    [ApiUriFilter]
    [TraceFilter(OutputTarget = OutputTarget.Debug)]
    public interface IBventStatisticsProxyApi : IRemoteApi
    {
        /// <summary>
        /// 会议签到统计数据
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Statistics/BventCheckinStatistics")]
        ITask<BventCheckinStatistics> GetBventCheckinProgressStatisticsAsync([JsonContent] SearchCheckinPointRequest request);

        /// <summary>
        /// 会议签到点签到数据统计
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Statistics/{bventId}/CheckinPointCheckinProgressStatistics")]
        ITask<PaginatedItemsBody<CheckinPointCheckinStatistics>> GetCheckinPointCheckinProgressStatisticsAsync(string bventId, [JsonContent] SearchCheckinPointRequest request);

        /// <summary>
        /// 会议签到点现场状态统计
        /// </summary>
        /// <param name="bventId">会议id</param>
        /// <param name="checkinPointId">签到点 id</param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Statistics/{bventId}/CheckinPointSigninStatistics/{checkinPointId}")]
        ITask<CheckinPointCheckinStatistics> GetCheckinPointSigninStatisticsAsync(string bventId, string checkinPointId);

        /// <summary>
        /// 查询Onsite系统的参会人签到统计数据
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Statistics/OnsiteAttendeeStatistics")]
        ITask<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync([JsonContent] OnsiteStatisticsRequest request);

        /// <summary>
        /// 查询Onsite系统的参展商签到统计数据
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Statistics/OnsiteExhibitorStatistics")]
        ITask<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync([JsonContent] OnsiteStatisticsRequest request);
    }
}
