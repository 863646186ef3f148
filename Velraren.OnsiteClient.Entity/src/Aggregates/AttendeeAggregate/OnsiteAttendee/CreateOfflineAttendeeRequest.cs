namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee
{
    /// <summary>
    /// Api参会人
    /// </summary>
    public class CreateOfflineAttendeeRequest
    {


        /// <summary>
        ///  参会人类型
        /// </summary>
        public string AttendeeTypeId { get; set; }

        /// <summary>
        /// 参会人角色
        /// </summary>
        public AttendeeRole AttendeeRole { get; set; }


        /// <summary>
        /// 门票id
        /// </summary>
        public string TicketId { get; set; }

        /// <summary>
        /// 门票编码
        /// </summary>
        public string TicketCode { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 虚拟人员生成数量
        /// </summary>
        public long Count { get; set; }
    }
}
