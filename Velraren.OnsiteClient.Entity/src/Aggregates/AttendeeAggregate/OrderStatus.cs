/*
 * Enumerates order states as static readonly BaseEnumeration instances with a code and a display
 * name. They cover pending approval, unpaid, paid, completed, closed and cancelled, plus review
 * states for sub-meeting items, standard items and payment vouchers. Unpaid's code is "UnPaid"
 * with a capital P, while PayStatus.Unpaid uses "Unpaid", so the two codes differ under an ordinal
 * comparison.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
  public  class OrderStatus:BaseEnumeration
    {
        /// <summary>
        /// 待审核
        /// </summary>
        public static readonly OrderStatus PendingApproval = new OrderStatus("PendingApproval", "待审核");
        /// <summary>
        /// 未支付
        /// </summary>
        public static readonly OrderStatus Unpaid = new OrderStatus("UnPaid", "待付款");
        /// <summary>
        /// 已支付
        /// </summary>
        public static readonly OrderStatus Paid = new OrderStatus("Paid", "已付款");
        /// <summary>
        /// 交易完成
        /// </summary>
        public static readonly OrderStatus Completed = new OrderStatus("Completed", "交易完成");
        /// <summary>
        /// 交易关闭
        /// </summary>
        public static readonly OrderStatus Closed = new OrderStatus("Closed", "交易关闭");
        /// <summary>
        /// 已取消
        /// </summary>
          public static readonly OrderStatus Cancelled = new OrderStatus("Cancelled", "已取消");
        /// <summary>
        /// 子会商品待审核
        /// </summary>
        public static readonly OrderStatus ItemPendingApproval = new OrderStatus("ItemPendingApproval", "子会商品待审核");
        /// <summary>
        /// 子会商品审核未通过
        /// </summary>
        public static readonly OrderStatus ItemApprovalDenied = new OrderStatus("ItemApprovalDenied", "子会商品审核未通过");

        /// <summary>
        /// 标准商品待审核
        /// </summary>
        public static readonly OrderStatus StandardItemPendingApproval = new OrderStatus("StandardItemPendingApproval", "标准商品待审核");
        /// <summary>
        /// 标准商品审核未通过
        /// </summary>
        public static readonly OrderStatus StandardItemApprovalDenied = new OrderStatus("StandardItemApprovalDenied", "标准商品审核未通过");

        /// <summary>
        /// 付款凭证待审核
        /// </summary>
        public static readonly OrderStatus VoucherPendingApproval = new OrderStatus("VoucherPendingApproval", "付款凭证待审核");

        /// <summary>
        /// Takes no resource key, so these statuses carry only the display name given here.
        /// </summary>
        public OrderStatus(string code, string name) : base(code, name)
        {
        }
    }
}
