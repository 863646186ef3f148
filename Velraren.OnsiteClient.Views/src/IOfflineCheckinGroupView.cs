/*
 * Paged offline check-in group list holding check-in point choices, scan dates as strings and an
 * OffLineCheckinGroupQuery, redrawn by RenderView.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
    using System.Collections.Generic;
    
    
    public interface IOfflineCheckinGroupView : IPagedListOperationView, IViewBase
    {
        
        List<CheckinPoint> CheckinPoints { get; set; }

        
        List<string> ScanDates { get; set; }

        OffLineCheckinGroupQuery OfflineCheckinGroupQuery { get; set; }
        
        
        void RenderView();
    }
    
}
