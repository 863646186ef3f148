namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class ScanRecord : BaseBventSupportUploadEntity
    {
    }
}
