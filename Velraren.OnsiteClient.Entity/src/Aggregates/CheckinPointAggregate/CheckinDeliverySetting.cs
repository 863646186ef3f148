/*
 * Item delivery rule for one check-in point, linked through CheckinPointId: which item, how the
 * quantity is chosen, and a fixed quantity used for automatic delivery.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinDeliverySetting : BaseBventEntity
    {
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 领取物品(商品)Id
        /// </summary>
        public string ItemId { get; set; }

        /// <summary>
        /// 领取数量类型(DeliveryQuantityType)、自定义时自动领取的数量
        /// </summary>
        public string DeliveryQuantityType { get; set; }

        public int AutoDeliveryQuantity { get; set; }
    }
}
