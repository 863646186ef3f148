namespace Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate
{
    /// <summary>
    /// 胸卡模板适用条件
    /// </summary>
    public class BadgeTempCondition : BaseBventEntity
    {
        public string TemplateId { get; set; }

        /// <summary>
        /// 字段名、字段数据类型(Numeric、Date、DateTime、Time...)
        /// </summary>
        public string FieldName { get; set; }

        public string DataType { get; set; }

        /// <summary>
        /// 比较操作(IsEmpty、NotEmpty、EQ、LIKE、GTEq...)与比较值
        /// </summary>
        public string FieldAction { get; set; }

        public string FieldValue { get; set; }
    }
}
