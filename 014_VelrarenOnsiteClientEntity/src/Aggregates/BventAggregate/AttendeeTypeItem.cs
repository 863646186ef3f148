namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    public class AttendeeTypeItem
    {
        /// <summary>
        /// 门票/商品Id
        /// </summary>
        public string ItemId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 门票编码
        /// </summary>
        public string TicketCode { get; set; }
    }
}
