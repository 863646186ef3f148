namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 订票意向
    /// </summary>
    public class PurchaseIntention: BaseBventEntity
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get;set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 父级意向Id
        /// </summary>
        public string ParentId { get;set; }
    }
}
