namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class OffLineScanRecordGroup : BaseBventEntity
    {
    }
}
