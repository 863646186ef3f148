/*
 * Two plain data carriers with no behavior of their own. CertificateRecord combines an attendee's
 * event, role, ID and check-in code with certificate receipt fields. CertificateStatistics holds a
 * count for one organization ID and certificate status pair.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate
{
    /// <summary>
    /// 代表证记录
    /// </summary>
    public class CertificateRecord
    {
        public string BventId { get; set; }

        /// <summary>
        /// 角色类型 1：展商代表  2：观众  4：嘉宾
        /// <see cref="AttendeeRoles"/>
        /// </summary>
        public long AttendeeRole { get; set; }
        /// <summary>
        /// 证件ID
        /// </summary>
        public string AttendeeId { get; set; }
        /// <summary>
        /// 签到码
        /// </summary>
        public string CheckinCode { get; set; }
         

        /// <summary>
        /// These members use lower-camel names, and isInstead is an int while the Instead flag on
        /// CertificateReceiveRecord is a "0"/"1" string, so copying between the two types needs an
        /// explicit conversion.
        /// </summary>
        public string certificateId{ get; set; }
        public string receiveName { get; set; }
        public string receiveMobile { get; set; }
        public string receiveEmail { get; set; }
        public string certificateNo { get; set; }
        public int isInstead { get; set; }
    }


    /// <summary>
    /// 代表证统计
    /// </summary>
    public class CertificateStatistics
    {
        /// <summary>
        /// One row per organization and status, so totals across statuses have to be summed by the
        /// caller.
        /// </summary>
        public string AttendeeOrganizationId { get; set; }
        public string CertificateStatus { get; set; }
        public long TotalCount { get; set; }
    }



}
