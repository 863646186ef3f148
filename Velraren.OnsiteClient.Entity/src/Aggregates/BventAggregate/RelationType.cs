/*
 * Lists the event relation codes as BaseEnumeration values: Standard, Master, Children and
 * LightEvent. Each is built from a code and a display name, and together they are the kind of code
 * that Bvent.RelationType names.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 活动关系类型
    /// </summary>
    public class RelationType : BaseEnumeration
    {
        public static readonly RelationType Standard = new RelationType("Standard", "普通活动");

        public static readonly RelationType Master = new RelationType("Master", "主活动");

        public static readonly RelationType Children = new RelationType("Children", "子活动");

        public static readonly RelationType LightEvent = new RelationType("LightEvent", "简易活动");

        public RelationType(string code, string name)
            : base(code, name)
        {
        }
    }
}
