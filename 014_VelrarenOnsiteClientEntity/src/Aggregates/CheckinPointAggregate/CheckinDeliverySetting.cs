namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinDeliverySetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }
    }
}
