/*
 * Statistics shapes for check-in points and meetings. The two per-point entity classes, for
 * attended counts and check-in counts, share most fields but are separate types; the check-in one
 * adds organization counts. The meeting summaries form a chain: SubBventCheckinStatistics holds
 * counters, BventCheckinStatistics adds a list of related sub-meeting counters, and
 * IncludeDetailBventCheckinStatistics adds a dictionary of per-point check-in statistics.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Entity.Statistics
{
    /// <summary>
    /// 签到点已检录人数
    /// </summary>
    public class CheckinPointAttendedStatistics : BaseBventEntity
    {
        /// <summary>
        /// This is a separate field from the BventId inherited from BaseBventEntity.
        /// </summary>
        public string BindBventId { get; set; }

        public string CheckinPointId { get; set; }

        public string CheckinPointName { get; set; }

        public string CheckinPointType { get; set; }

        public int ShouldCheckinAttendeeCount { get; set; }

        public int CheckinAttendeeCount { get; set; }

        /// <summary>
        /// This count is a long while the other counts are int, so arithmetic that combines them
        /// widens to long.
        /// </summary>
        public long NotCheckinAttendeeCount { get; set; }

        public int CheckOutAttendeeCount { get; set; }
        public int CheckinRecordCount { get; set; }

        /// <summary>
        /// 签到点状态 是否开启检录点 关闭后无法再检录
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 在线人数
        /// </summary>
        public int OnlineAttendeeCount { get; set; }
    }

    /// <summary>
    /// 签到点签到人数
    /// </summary>
    public class CheckinPointCheckinStatistics : BaseBventEntity
    {
        public string BindBventId { get; set; }

        public string CheckinPointId { get; set; }

        public string CheckinPointName { get; set; }

        public string CheckinPointType { get; set; }

        public int ShouldCheckinAttendeeCount { get; set; }

        public int ShouldCheckinOrganizationCount { get; set; }

        public int CheckinAttendeeCount { get; set; }

        public int CheckinOrganizationCount { get; set; }

        public long NotCheckinAttendeeCount { get; set; }

        public int CheckOutAttendeeCount { get; set; }
        public int CheckinRecordCount { get; set; }

        /// <summary>
        /// 签到点状态 是否开启检录点 关闭后无法再检录
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 在线人数
        /// </summary>
        public int OnlineAttendeeCount { get; set; }
    }

    public class IncludeDetailBventCheckinStatistics : BventCheckinStatistics
    {
        /// <summary>
        /// This stays null until assigned, unlike Relations in the base class, which starts as an
        /// empty list.
        /// </summary>
        public Dictionary<string, CheckinPointCheckinStatistics> CheckinPointStatistics { get; set; }
    }

    public class BventCheckinStatistics : SubBventCheckinStatistics
    {
        /// <summary>
        /// Relations starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        public List<SubBventCheckinStatistics> Relations { get; set; } = new List<SubBventCheckinStatistics>();
    }

    public class SubBventCheckinStatistics
    {
        public string BventId { get; set; }
        /// <summary>
        /// Every counter starts at 0, so an object with nothing assigned reports zero throughout.
        /// </summary>
        public int AttendeeCount { get; set; } = 0;
        public int UnCheckInedAttendeeCount { get; set; } = 0;
        public int CheckInedAttendeeCount { get; set; } = 0;
        public int CheckinedOrganizationCount { get; set; } = 0;
        public int AttendedCount { get; set; } = 0;
        public int UnAttendedCount { get; set; } = 0;
    }
}
