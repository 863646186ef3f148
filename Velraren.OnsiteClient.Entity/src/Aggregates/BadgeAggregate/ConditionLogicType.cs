namespace Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate
{
    /// <summary>
    /// 胸卡模板条件的逻辑关系
    /// </summary>
    public class ConditionLogicType : BaseEnumeration
    {
        public static readonly ConditionLogicType And = new ConditionLogicType("And", "并且");

        public static readonly ConditionLogicType Or = new ConditionLogicType("Or", "或者");

        public ConditionLogicType(string code, string name)
            : base(code, name)
        {
        }
    }
}
