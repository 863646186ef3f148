/*
 * Single-attendee counterpart of the list Rfid binding view, sharing its RfidCode property and
 * both warning methods.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using System;

    public interface IBindSingleAttendeeRfidView : ISingleEntityOperationView<Attendee>,IViewBase
    {
        void ShowRfidHasMatchAnother(Attendee attendee);

        bool ShowAttendeeHasRfidCodeWarning();

        String RfidCode { get; set; }
    }
}
