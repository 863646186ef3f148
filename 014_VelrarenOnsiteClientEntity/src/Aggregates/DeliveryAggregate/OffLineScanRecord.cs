namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class OffLineScanRecord : BaseBventSupportUploadEntity
    {
    }
}
