/*
 * Enumerates payment methods as BaseEnumerationV2 instances: offline payment, on-site payment,
 * WeChat, Alipay, BeiJingUserPay and PayPal. Each has a code matching its field name, a display
 * name and a resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class PaymentType : BaseEnumerationV2
    {
        /// <summary>
        /// Empty has an empty code, name and resource key, and is declared first.
        /// </summary>
        public static readonly PaymentType Empty = new PaymentType("", "", "");
        /// <summary>
        /// 线下支付
        /// </summary>
        public static readonly PaymentType OfflinePay = new PaymentType("OfflinePay", "线下支付", "System_Enum_PaymentType_OfflinePay");
        /// <summary>
        /// 现场缴费
        /// </summary>
        public static readonly PaymentType OnSitePay = new PaymentType("OnSitePay", "现场缴费", "System_Enum_PaymentType_OnSitePay");

        /// <summary>
        /// 微信支付
        /// </summary>
        public static readonly PaymentType WeChatApp = new PaymentType("WeChatApp", "微信支付", "System_Enum_PaymentType_WeChat");

        /// <summary>
        /// 支付宝
        /// </summary>
        public static readonly PaymentType AliPayApp = new PaymentType("AliPayApp", "支付宝支付", "System_Enum_PaymentType_AliPay");

        /// <summary>
        /// 首信易
        /// </summary>
        public static readonly PaymentType BeiJingUserPay = new PaymentType("BeiJingUserPay", "首信易", "System_Enum_PaymentType_BeiJingUserPay");

        /// <summary>
        /// PayPal
        /// </summary>
        public static readonly PaymentType PayPal = new PaymentType("PayPal", "PayPal", "System_Enum_PaymentType_PayPal");

        /// <summary>
        /// The constructor is public, so further payment types can be created outside this list.
        /// </summary>
        public PaymentType(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
