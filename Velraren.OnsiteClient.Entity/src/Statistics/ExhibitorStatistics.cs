/*
 * Exhibitor-side counterpart of AttendeeStatistics: a meeting-scoped entity that pairs overall
 * exhibitor totals with per-category breakdowns.
 */
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Entity.Statistics
{
    public class ExhibitorStatistics : BaseBventEntity
    {
        /// <summary>
        /// 总体签到统计
        /// </summary>
        public OnsiteExhibitorStatistics Statistics { get; set; }

        /// <summary>
        /// 类别统计
        /// </summary>
        public CategStatsOfExhibitor CategStats { get; set; }
    }
}
