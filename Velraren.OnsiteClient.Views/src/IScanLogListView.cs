/*
 * Paged scan log list view carrying the check-in points and a ScanLogQuery, with RenderView to
 * draw its state.
 */
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface IScanLogListView : IPagedListOperationView
    {
        List<CheckinPoint> CheckinPoints { set; get; }
        ScanLogQuery Query { set; get; }

        void RenderView();
    }
}
