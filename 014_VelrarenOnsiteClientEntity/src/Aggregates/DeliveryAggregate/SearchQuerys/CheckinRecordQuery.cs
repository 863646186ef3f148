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

        public bool NeedSearchAttendee { get; set; }

        public bool NeedSearchExhibitor { get; set; }

        public bool NeedSearchCheckPoint { get; set; }

        public CheckinRecordCondition Condition { get; set; }
    }
}
