namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 字段类型(名称即 FieldType 的值)
    /// </summary>
    public enum FieldTypeEnum
    {
        Textbox,
        Numeric
    }
}
