using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Statistics
{
    /// <summary>
    /// 参会所有签到点按级联菜单分组后签到数统计
    /// </summary>
    public class CategStatsOfAttendee
    {
        /// <summary>
        /// 参会所有签到点按
        /// </summary>
        public List<CheckinStatistics> CheckinStatisticsList { get; set; }

        /// <summary>
        /// 参会所有检录点
        /// </summary>
        public List<AttendStatistics> AttendStatisticsList { get; set; }

        /// <summary>
        /// 参会业务类型统计信息
        /// </summary>
        public List<AttendeeTypeStatistics> AttendeeTypeStatisticsList { get; set; }

        /// <summary>
        /// 参会人员标签统计列表
        /// </summary>
        public List<CheckinTagStatistics> CheckinTagStatistics { get; set; }
    }
}
