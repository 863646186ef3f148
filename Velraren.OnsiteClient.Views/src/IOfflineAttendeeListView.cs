/*
 * Paged list of offline attendees. It holds a search query, attendee type, ticket and print status
 * choices, the selected type and ticket ids, and a nullable IsPrint. It also has an async read of
 * the selected OffLineAttendee items.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IOfflineAttendeeListView : IPagedListOperationView, IViewBase
    {
        string SearchQuery { get; set; }

        List<AttendeeType> AttendeeTypes { get; set; }

        Dictionary<string, string> Tickets { get; set; }

        Dictionary<string, string> PrintStatus { get; set; }

        Task<List<OffLineAttendee>> GetSelectedOfflineAttendeesAsync();

        string SelectedAttendeeTypeId { get; set; }

        bool? IsPrint { get; }

        string SelectedTicketId { get; set; }

    }

}
