namespace Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate
{
    /// <summary>
    /// 证件状态变更原因
    /// </summary>
    public enum StatuschangReason
    {
        /// <summary>
        /// 打印
        /// </summary>
        Print = 1
    }
}
