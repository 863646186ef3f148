/*
 * Paged check-in point list view with only a keyword string.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface ICheckinPointListsView : IPagedListOperationView, IViewBase
    {
        string KeyWords { get; set; }
    }
}
