/*
 * Defines the two payment states, Unpaid and Paid, as BaseEnumerationV2 instances with a code, a
 * Chinese display name and a resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 支付状态
    /// </summary>
    public class PayStatus : BaseEnumerationV2
    {

        public static readonly PayStatus Unpaid = new PayStatus("Unpaid", "未支付", "System_Enum_AuditStatus_Unpaid");


        public static readonly PayStatus Paid = new PayStatus("Paid", "已支付", "System_Enum_AuditStatus_Paid");

        public PayStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
