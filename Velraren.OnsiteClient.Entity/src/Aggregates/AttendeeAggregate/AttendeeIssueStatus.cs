namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 参会人证件发放状态
    /// </summary>
    public enum AttendeeIssueStatus
    {
        /// <summary>
        /// 重置
        /// </summary>
        Reset = 1
    }
}
