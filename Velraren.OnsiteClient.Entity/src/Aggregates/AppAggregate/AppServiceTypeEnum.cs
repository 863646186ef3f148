/*
 * Defines the two service modes, Default and Overseas, as static readonly instances whose code and
 * display name are passed to the BaseEnumeration constructor.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AppAggregate
{
   public class AppServiceTypeEnum : BaseEnumeration
    {
        /// <summary>
        /// 境内模式
        /// </summary>
        public static readonly AppServiceTypeEnum Default = new AppServiceTypeEnum("Default", "境内");

        /// <summary>
        /// 海外模式
        /// </summary>
        public static readonly AppServiceTypeEnum Overseas = new AppServiceTypeEnum("Overseas", "境外");
        public AppServiceTypeEnum(string code, string name) : base(code, name)
        {
        }
    }
}
