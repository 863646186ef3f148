/*
 * Rfid binding view over a list of attendees. It steps through CurrentAttendee using CurrentIndex
 * and TotalCount, and shows warnings for a code bound to another attendee, an attendee that
 * already has a code, or a wrong card.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using System;

    public interface IBindListAttendeeRfidView : IEntityListOperationView<Attendee>, IViewBase
    {
        void ShowRfidHasMatchAnother(Attendee attendee);

        bool ShowAttendeeHasRfidCodeWarning();

        void ShowWrongRfidCardMsg();

        String RfidCode { get; set; }

        String StrPgbStatus { get; set; }

        int CurrentIndex { get; set; }

        int TotalCount { get; set; }

        Attendee CurrentAttendee { get; set; }

        void ShowCurrentAttendee();
    }
}
