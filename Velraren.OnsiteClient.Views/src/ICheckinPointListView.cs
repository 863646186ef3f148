/*
 * Paged check-in point list with type, IsFiled and query filters and a long total count. It also
 * has a method that shows per-type count statistics together with a separate filed count.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using System.Collections.Generic;

    public interface ICheckinPointListView : IPagedListOperationView,IViewBase
    {
        string CheckinPointType { get; set; }
        bool IsFiled { get; set; }
        string SearchQuery { get; set; }
        string ScreenQuery { get; set; }

        long TotalCount { get; set; }

        void ShowCheckinPointTypeCountStatistics(List<CheckinPointTypeCountStatistics> statistics, int filedCount);
    }

    

}
