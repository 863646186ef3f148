/*
 * Record of one badge print run for an organization at a check-in point; AttendeeIds holds all
 * attendees in a single string, and PrintStatus, ProcessMsg and UploadMsg hold free-text results.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class OrganizationPrintBadgeRecord : BaseBventSupportUploadEntity
    {
        public string OrganizationId { get; set; }
        public string CheckinPointId { get; set; }
        public string AttendeeIds { get; set; }
        public string BadgeTemplateId { get; set; }
        public string PrintStatus { get; set; }
        public string ProcessMsg { get; set; }
        public string UploadMsg { get; set; }//记录上传的错误信息
    }
}
