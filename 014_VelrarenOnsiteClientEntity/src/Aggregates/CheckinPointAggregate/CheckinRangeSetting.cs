namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinRangeSetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }
    }
}
