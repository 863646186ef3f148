/*
 * One row of a per-type count: a check-in point Type and how many points have it.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    /// <summary>
    /// 各类型签到点数量
    /// </summary>
    public class CheckinPointTypeCountStatistics
    {
        public string Type { get; set; }

        public int Count { get; set; }
    }
}
