/*
 * Attendee detail view at a check-in point. It holds the CheckinPoint, a status string and a
 * CheckinRecord, and it returns modification logs for an attendee id. It also lets the user pick a
 * badge template and tracks badge and certificate receipt state.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.Certificate;
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using System.Collections.Generic;

    public interface ICheckinAttendeeDetailView : ISingleEntityOperationView<Attendee>, IViewBase
    {
        CheckinPoint CheckinPoint { get; set; }

        string CheckinStatus { get; set; }

        CheckinRecord CheckinRecord { get; set; }

        List<AttendeeModifyLog> GetEditResult(string attendeeId);

        /// <summary>
        /// 参会者自己是否有可以修改的字段
        /// </summary>
        bool HasEditFields { get; }

        /// <summary>
        /// Given an attendee and the candidate BadgeTemplate list, returns a string chosen by the
        /// view.
        /// </summary>
        string SelectPrintBadgeTemplate(Attendee attendee, IList<BadgeTemplate> templates);

        void ShowDeliveringButton();
        bool HasBadge { get; set; }

        CertificateReciveInfo ReciveInfo { get; set; }

        /// <summary>
        /// Takes the new certificate status as a plain string.
        /// </summary>
        void UpdateAttendeeCertificateStatus(string status);    
    }

    

}
