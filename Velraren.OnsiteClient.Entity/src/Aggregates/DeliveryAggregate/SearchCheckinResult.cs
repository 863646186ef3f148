/*
 * Result of a search-and-check-in: the match status, any matching attendees and exhibitors, the
 * check-in record if one was made, and the scan record involved.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 搜索签到结果
    /// </summary>
    public class SearchCheckinResult
    {
        /// <summary>
        /// 匹配状态(MatchStatus)
        /// </summary>
        public string CheckinMatchStatus { get; set; }

        public List<Attendee> SearchResult { get; set; }

        public List<Exhibitor> SearchResultOfOrganization { get; set; }

        public CheckinRecord CheckinResult { get; set; }

        public ScanRecord ScanRecord { get; set; }
    }
}
