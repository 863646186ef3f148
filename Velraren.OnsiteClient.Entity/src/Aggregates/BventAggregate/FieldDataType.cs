/*
 * Maps a field's FieldType code to one of five data type names, which are kept as string
 * constants.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 字段的数据类型
    /// </summary>
    public static class FieldDataType
    {
        public const string String = "String";
        public const string Int = "Int";
        public const string Decimal = "Decimal";
        public const string DateTime = "DateTime";
        public const string Bool = "Bool";

        /// <summary>
        /// 由字段类型(FieldType)得到数据类型
        /// </summary>
        public static string ConvertDataType(string fieldType)
        {
            // OnOff gives Bool, Numeric gives Int and Decimal gives Decimal, while DateTime, Date
            // and Time all give DateTime. Any other code, null included, falls through to String.
            switch (fieldType)
            {
                case FieldType.OnOff:
                    return Bool;
                case FieldType.Numeric:
                    return Int;
                case FieldType.Decimal:
                    return Decimal;
                case FieldType.DateTime:
                case FieldType.Date:
                case FieldType.Time:
                    return DateTime;
                default:
                    return String;
            }
        }
    }
}
