/*
 * Filters for delivery records: a list of check-in point Ids, an add-time window whose ends can be
 * null, and a delivery mode.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    public class DeliveryRecordQuery
    {
        public List<string> CheckinPointIds { get; set; }

        public DateTime? AddTimeFrom { get; set; }

        public DateTime? AddTimeTo { get; set; }

        public string DeliveryMode { get; set; }
    }
}
