/*
 * Inherits every DeliveryRecord property and adds flat strings for the point title and the
 * attendee's contact details.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 发放记录查询结果：发放记录及其参会人、签到点的显示信息
    /// </summary>
    public class DeliveryRecordQueryResult : DeliveryRecord
    {
        public string CheckinPointTitle { get; set; }

        public string AttendeeFullName { get; set; }

        public string AttendeeMobile { get; set; }

        public string AttendeeCompany { get; set; }

        public string AttendeeEmail { get; set; }
    }
}
