/*
 * Record of one badge print for an attendee. It covers the certificate and its number, how and by
 * whom the badge was prepared, the point, template and device, the print task it belongs to, and
 * its activation state. The Attendee and CheckinPoint objects at the end sit beside the matching
 * Id strings for display.
 */
using System;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 打印(制证)记录
    /// <para>存储列的顺序与 PrintRecordDetailRepository.BatchInsertRecords 的 INSERT 一致</para>
    /// </summary>
    public class PrintRecordDetail : BaseBventSupportUploadEntity
    {
        public string AttendeeId { get; set; }

        public string AttendeeTypeId { get; set; }

        public string AttendeeOrganizationTypeId { get; set; }

        public string CertificateId { get; set; }

        public string CertificateType { get; set; }

        public string CertificateNo { get; set; }

        /// <summary>
        /// Receiver name and phone follow this flag but are marked Ignore, like the two object
        /// properties at the end of the class.
        /// </summary>
        public bool IsAutoReciveCertificate { get; set; }

        [Ignore]
        public string ReciveName { get; set; }

        [Ignore]
        public string RecivePhone { get; set; }

        public string CheckinCode { get; set; }

        /// <summary>
        /// Nullable, as ActiveTime is, so a record can exist before either time is set.
        /// </summary>
        public DateTime? PreparationTime { get; set; }

        public string CertificatePreparationMethod { get; set; }

        public string PreparationAccount { get; set; }

        public string PreparationName { get; set; }

        public string CheckinPointId { get; set; }

        public string TemplateId { get; set; }

        public string PrintTaskId { get; set; }

        public string PrintTaskName { get; set; }

        public string PrintTaskDetailId { get; set; }

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string Remark { get; set; }

        public DateTime? ActiveTime { get; set; }

        /// <summary>
        /// A plain bool that defaults to false, while ActiveTime defaults to null when neither is
        /// assigned.
        /// </summary>
        public bool ActiveStatus { get; set; }

        public bool HasCode { get; set; }

        public bool CanActive { get; set; }

        /// <summary>
        /// Full objects kept beside AttendeeId and CheckinPointId. Nothing in this class keeps the
        /// object and the Id in step.
        /// </summary>
        [Ignore]
        public Attendee Attendee { get; set; }

        [Ignore]
        public CheckinPoint CheckinPoint { get; set; }
    }
}
