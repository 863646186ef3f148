/*
 * Describes one SKU item to deliver: its id, name, decimal quantity and a remark.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class DeliveryAttendeeSkuItemViewModel
    {

        public string ItemId { get; set; }

        public decimal Quantity { get; set; }

        public string ItemName { get; set; }

        public string Remark { get; set; }
    }
}
