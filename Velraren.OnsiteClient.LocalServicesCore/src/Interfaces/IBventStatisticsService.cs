namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity.Statistics;

    /// <summary>
    /// 活动统计服务
    /// </summary>
    public interface IBventStatisticsService
    {
        /// <summary>
        /// 得到活动的现场签到统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <returns>现场签到统计</returns>
        Task<BventCheckinStatistics> GeBventCheckinStatisticsAsync(string bventId);

        /// <summary>
        /// 得到指定绑定的签到点的签到进度统计
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <param name="checkinPointId">签到点Id，为空则统计全部签到点</param>
        /// <returns>指定的签到点的签到进度统计</returns>
        Task<List<CheckinPointCheckinStatistics>> GetCheckinPointCheckinProgressStatisticsAsync(string bventId,
            string checkinPointId);

        /// <summary>
        /// 得到活动的现场参会人统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>现场参会人统计</returns>
        Task<OnsiteAttendeeStatistics> GetOnsiteAttendeeStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);

        /// <summary>
        /// 得到活动的现场参展单位统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>现场参展单位统计</returns>
        Task<OnsiteExhibitorStatistics> GetOnsiteExhibitorStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);

        /// <summary>
        /// 得到参会人的分类统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>参会人的分类统计</returns>
        Task<CategStatsOfAttendee> GetCategStatsOfAttendeeAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);

        /// <summary>
        /// 得到参展单位的分类统计
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>参展单位的分类统计</returns>
        Task<CategStatsOfExhibitor> GetCategStatsOfExhibitorAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
        /// <summary>
        /// 得到数据总览
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <param name="timeFrom">创建时间从</param>
        /// <param name="timeTo">创建时间到</param>
        /// <returns>数据总览</returns>
        Task<BventStatistics> GetAllStatisticsAsync(string bventId, DateTime? timeFrom, DateTime? timeTo);
    }
}
