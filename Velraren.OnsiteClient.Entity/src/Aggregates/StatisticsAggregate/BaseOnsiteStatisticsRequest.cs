using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate
{
    /// <summary>
    /// 获取统计数据请求消息
    /// </summary>
    public class BaseOnsiteStatisticsRequest
    {
        /// <summary>
        /// 会务id
        /// </summary>
        public string BventId { get; set; }
        /// <summary>
        /// 查询会务起始时间
        /// </summary>
        public DateTime? TimeFrom { get; set; }
        /// <summary>
        /// 查询会务截止时间
        /// </summary>
        public DateTime? TimeTo { get; set; }
    }
}
