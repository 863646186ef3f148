using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.StatisticsAggregate
{
    /// <summary>
    /// 获取统计数据请求消息
    /// </summary>
    public class GetOnsiteStatisticsRequest : BaseOnsiteStatisticsRequest 
    {
    }
}
