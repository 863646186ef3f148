/*
 * Attendee list view that adds only a read-only CheckinPoint to IAttendeeListView.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

    public interface ICheckinPointAttendeeListView : IAttendeeListView,  IPagedListOperationView, IViewBase
    {
        CheckinPoint CheckinPoint { get; }
    }
}
