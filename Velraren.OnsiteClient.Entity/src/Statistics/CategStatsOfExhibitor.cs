using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Statistics
{
    /// <summary>
    /// 参会所有签到点按级联菜单分组后签到数统计
    /// </summary>
    public class CategStatsOfExhibitor
    {
        /// <summary>
        /// 参会所有检录点
        /// </summary>
        public List<AttendStatistics> AttendStatisticsList { get; set; }

        /// <summary>
        /// 参会所有签到点按机构统计的签到统计
        /// </summary>
        public List<OrganizationCheckinStatistics> OrganizationCheckinStatisticsList { get; set; }

        /// <summary>
        /// 参会业务类型统计信息
        /// </summary>
        public List<ExhibitorTypeStatistics> AttendeeTypeStatisticsList { get; set; }
    }
}
