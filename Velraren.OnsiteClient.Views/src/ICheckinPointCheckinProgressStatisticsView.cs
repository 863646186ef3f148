/*
 * Paged progress statistics view exposing a read-only check-in point type and keyword filters.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface ICheckinPointCheckinProgressStatisticsView : IPagedListOperationView, IViewBase
    {
        string CheckinPointType { get; }
        string SearchKeywords { get; }
    }
    
}
