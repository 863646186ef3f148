namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 字段功能验证标记
    /// </summary>
    public enum FunctionalVerificationTag
    {
        /// <summary>
        /// 签到接口
        /// </summary>
        CheckInInterface = 1
    }
}
