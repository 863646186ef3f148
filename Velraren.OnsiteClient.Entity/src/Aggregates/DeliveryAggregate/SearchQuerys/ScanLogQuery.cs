using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 扫描记录查询对象
    /// </summary>
    public class ScanLogQuery
    {
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 关键字查询
        /// </summary>
        public string KeyWords { get; set; }
        /// <summary>
        /// 匹配状态
        /// </summary>
        public string MatchStatus { get; set; }
        /// <summary>
        /// 扫描时间的开始
        /// </summary>
        public DateTime? ScanTimeFrom { get; set; }
        /// <summary>
        /// 扫描时间的结束
        /// </summary>
        public DateTime? ScanTimeTo { get; set; }
        /// <summary>
        /// 进出标识
        /// IN/OUT
        /// </summary>
        public string Direction { get; set; }
    }
}
