namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 批量修改订单为线下支付查询条件
    /// </summary>
    public class BatchChangeOrderToOfflinePayQuery
    {
        /// <summary>
        /// 参会人id
        /// </summary>
        public string AttendeeId { get; set; }
        /// <summary>
        /// 订单id
        /// </summary>
        public string[] OrderIds { get; set; }
        /// <summary>
        /// 操作人登入信息
        /// </summary>
        public string OperationUserInformation { get; set; }
    }
}
