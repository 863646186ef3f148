namespace Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate
{
    /// <summary>
    /// 胸卡模板适用条件
    /// </summary>
    public class BadgeTempCondition : BaseBventEntity
    {
        public string TemplateId { get; set; }
    }
}
