/*
 * Paged temperature record list view holding a TemperatureRecordQuery, attendee types and display
 * fields, with RenderView to draw them.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface ITemperatureRecordListView : IPagedListOperationView
    {
        TemperatureRecordQuery TemperatureRecordQuery { get; set; }
        List<AttendeeType> AttendeeTypes { get; set; }
        List<BventField> ShowFields { get; set; }
        void RenderView();
    }
}
