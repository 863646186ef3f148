/*
 * Defines the two check-in states as BaseEnumerationV2 instances. Each takes its code from nameof
 * of its own field and pairs it with a Chinese display name and a resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 签到状态
    /// </summary>
    public class CheckinStatus : BaseEnumerationV2
    {
        /// <summary>
        /// Passes the code, name and resource key unchanged to the base constructor.
        /// </summary>
        public CheckinStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        { }

        /// <summary>
        /// 未签到
        /// </summary>
        public static readonly CheckinStatus UnSignedIn = new CheckinStatus(nameof(UnSignedIn), "未报到", "System_Enum_CheckinStatus_UnSignedIn");

        /// <summary>
        /// 已签到
        /// </summary>
        public static readonly CheckinStatus SignedIn = new CheckinStatus(nameof(SignedIn), "已报到", "System_Enum_CheckinStatus_SignedIn");
    }
}
