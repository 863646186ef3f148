/*
 * Delivery record search form. It holds check-in point choices, selected point ids, an optional
 * add-time window, a delivery mode, a device id and a DeliveryRecordQuery. InitSearchViewData and
 * BuildCondition both return nothing.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
    using System;
    using System.Collections.Generic;
    
    public interface IDeliveryRecordSearchView : IViewBase
    {

        List<CheckinPoint> CheckinPoints { get; set; }
        List<string> CheckInPointIds { get; set; }

        DateTime? AddTimeFrom { get; set; }
        DateTime? AddTimeTo { get; set; }
        string DeliveryMode { get; set; }
        string DeviceId { get; set; }

        DeliveryRecordQuery RecordQuery { get; set; }

        void InitSearchViewData();

        void BuildCondition();
    }
}
