/*
 * Paged member list for one Exhibitor. It has a search query, read-only print and receive status
 * filters, check-in name and phone, and an AttendeeConditionGroup that is built on demand.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

    public interface IExhibitorMemberListView : IPagedListOperationView, IViewBase
    {
        Exhibitor Exhibitor { get; set; }

        string SearchQuery { get; set; }

        string PrintStatus { get; }

        string ReceiveStatus { get; }

        AttendeeConditionGroup BuildCondition();

        string CheckinName { get; set; }
        string CheckinPhone { get; set; }
    }

    
}
