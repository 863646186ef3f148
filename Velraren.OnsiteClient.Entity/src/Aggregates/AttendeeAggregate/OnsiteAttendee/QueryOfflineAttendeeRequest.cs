namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee
{
    /// <summary>
    /// 查询本地虚拟人员查询条件
    /// </summary>
    public class QueryOfflineAttendeeRequest
    {

        /// <summary>
        /// 页码
        /// </summary>
        public int PageNo { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// 会议类型
        /// </summary>
        public string BventId { get; set; }

        /// <summary>
        /// 参会人类型
        /// </summary>
        public string AttendeeTypeId { get; set; }

        /// <summary>
        /// 门票id
        /// </summary>
        public string TicketId { get; set; }

        /// <summary>
        /// 是否已打印
        /// </summary>
        public bool? IsPrint { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyWords { get; set; }
    }
}
