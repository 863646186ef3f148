namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinObjFieldSetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }

        public string FieldName { get; set; }
    }
}
