/*
 * Temperature record query with a single keyword filter.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 测温记录查询
    /// </summary>
    public class TemperatureRecordQuery
    {
        public string KeyWords { get; set; }
    }
}
