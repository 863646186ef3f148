namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 参会人查询条件的运算符
    /// </summary>
    public static class AttendeeConditionOpers
    {
        public const string EQ = "EQ";
        public const string NotEq = "NotEq";
        public const string LIKE = "LIKE";
        public const string NotLIKE = "NotLIKE";
        public const string LiftLike = "LiftLike";
        public const string RightLike = "RightLike";
        public const string GT = "GT";
        public const string LT = "LT";
        public const string GTEq = "GTEq";
        public const string LTEq = "LTEq";
        public const string BETWEEN = "BETWEEN";
        public const string IN = "IN";
        public const string NotIN = "NotIN";
        public const string IsEmpty = "IsEmpty";
        public const string NotEmpty = "NotEmpty";
    }
}
