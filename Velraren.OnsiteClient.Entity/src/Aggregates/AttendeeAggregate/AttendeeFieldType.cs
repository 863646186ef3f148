namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 参会人查询条件的字段类型(值与 BventAggregate.FieldType 相同)
    /// </summary>
    public static class AttendeeFieldType
    {
        public const string Textbox = "Textbox";
        public const string Numeric = "Numeric";
        public const string Decimal = "Decimal";
        public const string Date = "Date";
        public const string Time = "Time";
        public const string DateTime = "DateTime";
        public const string AttendeeType = "AttendeeType";
    }
}
