/*
 * Declares the calls that read check-in and attendance statistics from the /api/BventStatistics
 * routes. The two parameterless GETs both return BventCheckinStatistics and take no event id, so
 * the caller never names the event in these calls. The check-in progress call is a POST that
 * carries the check-in point id as a query value rather than in the body. The overview, visitor
 * count, exhibitor material and category calls each post a GetOnsiteStatisticsRequest as the JSON
 * body, and they differ only in route and result type.
 */
using Velraren.OnsiteClient.Entity.Statistics;
using System.Collections.Generic;
using WebApiClient;
using WebApiClient.Attributes;
using Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate;

namespace Velraren.OnsiteClient.Model.WebApiClient
{
    /// <summary>
    /// Inherits ILocalClientApi, so members declared there belong to this client too. Every method
    /// here returns ITask, which WebApiClient lets a caller await directly.
    /// </summary>
    public interface ICheckinStatisticsClientApi : ILocalClientApi
    {
        /// <summary>
        /// 获取活动的统计（缓存）
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/BventStatistics/BventCheckinStatistics")]
        ITask<BventCheckinStatistics> GetBventCheckinStatisticsAsync();

        /// <summary>
        /// 获取活动的统计（非缓存）
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/BventStatistics/BventAttendStatistics")]
        ITask<BventCheckinStatistics> GetBventAttendStatisticsAsync();

        /// <summary>
        /// 获取签到点位的签到进度
        /// </summary>
        /// <param name="checkinPointId"></param>
        /// <returns></returns>
        [HttpPost("/api/BventStatistics/CheckinPointCheckinProgressStatistics")]
        ITask<List<CheckinPointCheckinStatistics>> GetCheckinPointCheckinProgressStatisticsAsync([PathQuery] string checkinPointId);

        /// <summary>
        /// 获取指定数据总览（后台接口查询）
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/BventStatistics/AllStatistics")]
        ITask<BventStatistics> GetAllStatisticsAsync([JsonContent] GetOnsiteStatisticsRequest request);

        /// <summary>
        /// 获取指定日期参观人次（后台接口查询）
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/BventStatistics/OnsiteAttendeeStatistics")]
        ITask<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync([JsonContent] GetOnsiteStatisticsRequest request);

        /// <summary>
        /// 获取展商领取物料进度
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/BventStatistics/OnsiteExhibitorStatistics")]
        ITask<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync([JsonContent] GetOnsiteStatisticsRequest request);

        /// <summary>
        /// 获取与会者类别使用情况
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/BventStatistics/GetCategStatsOfAttendee")]
        ITask<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync([JsonContent] GetOnsiteStatisticsRequest request);

        /// <summary>
        ///  获取展商类别使用情况
        /// </summary>
        /// <returns></returns>
        [HttpPost("/api/BventStatistics/GetCategStatsOfExhibitor")]
        ITask<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync([JsonContent] GetOnsiteStatisticsRequest request);
    }
}
