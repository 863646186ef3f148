/*
 * Extends the paged list view with keyword, check-in status and not-registered-data settings.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface IOrganizationListView : IPagedListOperationView
    {
        string SearchKeyWords { set; get; }
        string CheckinStatus { get; set; }
        bool RemoveNotRegisteredData { set; get; }
    }
}
