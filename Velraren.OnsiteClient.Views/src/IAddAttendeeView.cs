/*
 * Add-attendee view that hosts a UcCefBrowser and has a settable HasAdded flag. It offers two ways
 * to close the page, one of which passes a check-in code.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Cef;
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

    public interface IAddAttendeeView : ISingleEntityOperationView<Attendee>,IViewBase
    {
        UcCefBrowser Browser { get; }
        bool HasAdded { get; set; }
        void ClosePage();
        void ClosePageWithCheckin(string checkinCode);
    }
}
