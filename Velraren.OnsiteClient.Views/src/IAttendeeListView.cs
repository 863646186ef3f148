/*
 * Paged attendee list view that exposes its text query, screen query, type and ticket lookups,
 * shown fields and filters for reading and writing. It builds an AttendeeConditionGroup on demand
 * and returns its selected attendees asynchronously.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IAttendeeListView : IPagedListOperationView, IViewBase
    {
        string SearchQuery { get; set; }

        string ScreenQuery { get; set; }

        AttendeeConditionGroup BuildCondition();

        Dictionary<string, string> AttendeeTypes { get; set; }

        Dictionary<string, string> Tickets { get; set; }

        void ShowOrHidePrintTaskStatusView(bool show);

        List<BventField> ShowFields { get; set; }

        /// <summary>
        /// This returns a Task, so the caller must await it before using the selected attendees.
        /// </summary>
        Task<List<Attendee>> GetSelectedAttendeesAsync();

        string SelectedSubBventId { get; set; }

        AttendeeExhibitionFilters ExhibitionAttendeeFilter { get; set; }
    }
}
