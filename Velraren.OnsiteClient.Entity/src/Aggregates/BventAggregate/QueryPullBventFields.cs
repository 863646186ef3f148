/*
 * Carries the paging and filter values for pulling an event's fields: the event Id, page number
 * and size, an optional latest-update time, and a list of process type strings.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 拉取活动字段的查询
    /// </summary>
    public class QueryPullBventFields
    {
        public string BventId { get; set; }

        public int PageNo { get; set; }

        public int PageSize { get; set; }

        public DateTime? LatestUpdatedDate { get; set; }

        public List<string> ProcessTypes { get; set; }
    }
}
