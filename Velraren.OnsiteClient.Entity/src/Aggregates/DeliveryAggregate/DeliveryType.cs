/*
 * Closed set of three delivery modes (none, automatic and manual). Each is a static instance
 * carrying a code, a display name and a resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 发放方式
    /// </summary>
    public class DeliveryType : BaseEnumerationV2
    {
        public static readonly DeliveryType Not = new DeliveryType("Not", "不发放", "System_Enum_DeliveryType_Not");

        public static readonly DeliveryType Auto = new DeliveryType("Auto", "自动发放", "System_Enum_DeliveryType_Auto");

        public static readonly DeliveryType Hand = new DeliveryType("Hand", "手动发放", "System_Enum_DeliveryType_Hand");

        /// <summary>
        /// Passes code, name and resource key to BaseEnumerationV2 unchanged.
        /// </summary>
        public DeliveryType(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
