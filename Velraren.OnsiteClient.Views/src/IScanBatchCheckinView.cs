/*
 * Attendee list view for batch check-in at the CurrentCheckInPoint, with field lists for check-in
 * settings and display, receiver name, mobile and company, and selection read through
 * GetSelectedAttendees. Its ClickContinue and SelectAttendeeCheckin events let a listener react to
 * actions in the view.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface IScanBatchCheckinView : IEntityListOperationView<Attendee>
    {
        event System.EventHandler ClickContinue;
        event System.EventHandler<EventArgs.SelectAttendeeCheckinEventArgs> SelectAttendeeCheckin;
        List<Attendee> GetSelectedAttendees();
        List<Entity.Aggregates.BventAggregate.BventField> CheckinFieldSettings { get; set; }
        List<Entity.Aggregates.BventAggregate.BventField> ShowFields { get; set; }
        Entity.Aggregates.CheckinPointAggregate.CheckinPoint CurrentCheckInPoint { set; get; }
        string ReceiveName { set; get; }
        string ReceiveMobile { set; get; }
        string ReceiveCompany { set; get; }
        /// <summary>
        /// Both warning methods take the count of all selected attendees plus a subset count, and
        /// return a bool decided by the view.
        /// </summary>
        bool ShowCannotReceiveCertificateWarning(long allSelectedAttendeeCount, long hasCertificateAttendeeCount);
        bool ShowCollectBadgeWarningOfNotPrinted(long allSelectedAttendeeCount, long notPrinted);

        bool NeedIncResultList { set; get; }

        /// <summary>
        /// The bool result lets a caller tell whether the certificate receive info was set.
        /// </summary>
        bool SetCertificatRecieveInfo();
    }
}
