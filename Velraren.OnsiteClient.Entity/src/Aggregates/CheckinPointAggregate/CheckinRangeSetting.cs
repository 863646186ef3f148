/*
 * One entry in a check-in point's range, linked by CheckinPointId. A point can own several of
 * these.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinRangeSetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 范围值：参会人类型Id、议程代码或门票（门票Id_代码）
        /// </summary>
        public string Value { get; set; }
    }
}
