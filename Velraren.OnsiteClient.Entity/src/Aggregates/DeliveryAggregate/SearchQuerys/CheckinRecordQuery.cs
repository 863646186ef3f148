/*
 * Check-in record query whose three computed flags decide which lookups run.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 签到记录查询
    /// </summary>
    public class CheckinRecordQuery
    {
        public string KeyWords { get; set; }

        /// <summary>
        /// 签到点类型
        /// </summary>
        public string RecordType { get; set; }

        public bool IsMaster { get; set; }

        /// <summary>
        /// True for any RecordType other than "Organization", null included. For example, KeyWords
        /// "li" with RecordType null gives true.
        /// </summary>
        public bool NeedSearchAttendee => !string.IsNullOrWhiteSpace(KeyWords) && RecordType != "Organization";

        public bool NeedSearchExhibitor => !string.IsNullOrWhiteSpace(KeyWords) && RecordType == "Organization";

        /// <summary>
        /// True only when Condition and its Id list are both non-null and the list has items. A
        /// null at either step makes the lifted comparison false.
        /// </summary>
        public bool NeedSearchCheckPoint => Condition?.CheckInPointIds?.Count > 0;

        public CheckinRecordCondition Condition { get; set; }
    }
}
