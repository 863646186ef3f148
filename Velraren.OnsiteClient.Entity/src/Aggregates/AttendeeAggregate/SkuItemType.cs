namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class SkuItemType : BaseEnumeration
    {
        /// <summary>
        /// 无分组
        /// </summary>
        public static readonly SkuItemType Empty = new SkuItemType("Empty", "无分组");
        /// <summary>
        /// 附加信息：一个参会人具有的附加商品子项
        /// </summary>
        public static readonly SkuItemType OptionalItem = new SkuItemType("OptionalItem", "可选商品");
        /// <summary>
        /// 住宿
        /// </summary>
        public static readonly SkuItemType Hotel = new SkuItemType("Hotel", "酒店");
        /// <summary>
        /// 门票
        /// </summary>
        public static readonly SkuItemType Ticket = new SkuItemType("Ticket", "门票");

        /// <summary>
        /// 会议日程
        /// 例如：声音研究日程
        /// </summary>
        public static readonly SkuItemType Agenda = new SkuItemType("Agenda", "日程");


        /// <summary>
        /// 展位展商定位场地
        /// </summary>
        public static readonly SkuItemType Booth = new SkuItemType("Booth", "展位");

        /// <summary>
        /// 罚款罚则：迟到罚款，早退罚款，缺席罚款
        /// </summary>
        public static readonly SkuItemType Fine = new SkuItemType("Fine", "罚款");

        /// <summary>
        /// 参会人押金
        /// </summary>
        public static readonly SkuItemType Deposit = new SkuItemType("Deposit", "押金");

        /// <summary>
        /// 会员
        /// </summary>
        public static readonly SkuItemType Membership = new SkuItemType("Membership", "会员");
        /// <summary>
        /// 证件
        /// </summary>
        public static readonly SkuItemType Certificate = new SkuItemType("Certificate", "证件");
        /// <summary>
        /// 充值
        /// </summary>
        public static readonly SkuItemType Recharge = new SkuItemType("Recharge", "充值");
        /// <summary>
        /// 团体门票
        /// 门票限量销售订单不检查库存
        /// </summary>
        public static readonly SkuItemType GroupTicket = new SkuItemType("GroupTicket", "团体门票");

        public SkuItemType(string code, string name) : base(code, name)
        {
        }
    }
}
