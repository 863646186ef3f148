/*
 * Optional filters for check-in records. The time window has nullable ends, so either end can be
 * left unset, and the filter also covers attendee type, direction and a list of point Ids.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 签到记录筛选条件
    /// </summary>
    public class CheckinRecordCondition
    {
        public DateTime? CheckinTimeFrom { get; set; }

        public DateTime? CheckinTimeTo { get; set; }

        public string AttendeeTypeId { get; set; }

        public string Direction { get; set; }

        public List<string> CheckInPointIds { get; set; }
    }
}
