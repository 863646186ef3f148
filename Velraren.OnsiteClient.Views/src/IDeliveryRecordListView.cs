/*
 * Paged delivery record list holding check-in point choices, keyword text and a
 * DeliveryRecordQuery, redrawn through RenderView.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public interface IDeliveryRecordListView : IPagedListOperationView, IViewBase
    {
        
        List<CheckinPoint> CheckinPoints { get; set; }

        string KeyWords { get; set; }

        /// <summary>
        /// This has the same type as IDeliveryRecordSearchView.RecordQuery.
        /// </summary>
        DeliveryRecordQuery RecordQuery { get; set; }

        void RenderView();

    }
    
}
