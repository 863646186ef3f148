/*
 * Search form for check-in records. It holds point and attendee-type choices, selected point ids,
 * an optional time window, an attendee type id, a direction and a CheckinRecordCondition.
 * InitSearchViewData and BuildCondition both return nothing.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
    using System;
    using System.Collections.Generic;
    

    public interface ICheckinRecordSearchView : IViewBase
    {
        string RecordType { get; set; }
        List<CheckinPoint> CheckinPoints { get; set; }
        List<AttendeeType> AttendeeTypes { get; set; }
        List<string> CheckInPointIds { get; set; }
        /// <summary>
        /// Both bounds are nullable, so a search can be left open on either side.
        /// </summary>
        DateTime? CheckinTimeFrom { get; set; }
        DateTime? CheckinTimeTo { get; set; }
        string AttendeeTypeId { get; set; }
        string Direction { get; set; }
        CheckinRecordCondition RecordCondition { get; set; }
        void InitSearchViewData();

        void BuildCondition();

    }
    
}
