namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinFieldSetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }
    }
}
