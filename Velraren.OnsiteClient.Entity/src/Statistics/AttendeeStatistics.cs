using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Entity.Statistics
{
    /// <summary>
    /// 人员签到统计
    /// </summary>
    public class AttendeeStatistics : BaseBventEntity
    {
        /// <summary>
        /// 总体签到统计
        /// </summary>
        public OnsiteAttendeeStatistics Statistics { get; set; }

        /// <summary>
        /// 类别统计
        /// </summary>
        public CategStatsOfAttendee CategStats { get; set; }
    }
}
