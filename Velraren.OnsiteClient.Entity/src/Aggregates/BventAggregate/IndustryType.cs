/*
 * Defines the industry type codes that Bvent.IndustryType refers to; the class has one value,
 * Exhibition.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 行业类型
    /// </summary>
    public class IndustryType : BaseEnumeration
    {
        public static readonly IndustryType Exhibition = new IndustryType("Exhibition", "展会");

        public IndustryType(string code, string name)
            : base(code, name)
        {
        }
    }
}
