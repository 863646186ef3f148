/*
 * Lists the event types used to filter the event list: All, Standard, Exhibition and LightEvent.
 * Each is a BaseEnumeration built from a code and a display name.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 活动类型(列表筛选)
    /// </summary>
    public class BventType : BaseEnumeration
    {
        public static readonly BventType All = new BventType("All", "全部");

        public static readonly BventType Standard = new BventType("Standard", "普通活动");

        public static readonly BventType Exhibition = new BventType("Exhibition", "展会");

        public static readonly BventType LightEvent = new BventType("LightEvent", "简易活动");

        public BventType(string code, string name)
            : base(code, name)
        {
        }
    }
}
