/*
 * Paged check-in record list. It exposes a read-only RecordType, lookup lists of check-in points,
 * attendee types and export types, the shown BventFields, and a settable CheckinRecordQuery, and
 * RenderView redraws it.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates;
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
    using System.Collections.Generic;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    public interface ICheckinRecordListView : IPagedListOperationView, IViewBase
    {
        string RecordType { get; }
        List<CheckinPoint> CheckinPoints { get; set; }
        List<AttendeeType> AttendeeTypes { get; set; }
        CheckinRecordQuery CheckinRecordQuery { get; set; }

        List<ExportType> ExportTypes { get; set; }

        List<BventField> ShowFields { get; set; }

        void RenderView();

    }
    
}
