/*
 * Bundles an Attendee entity with a certificate number string as one object on the print side.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate
{
    public class PrintAttendee
    {
        public Attendee Attendee { get; set; }

        /// <summary>
        /// 奖券号，注释仅在预取时会有此内容
        /// </summary>
        public string CertificateNo { get; set; }
    }
}
