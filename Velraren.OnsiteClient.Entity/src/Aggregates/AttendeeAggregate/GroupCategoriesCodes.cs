/*
 * Two enumeration-style classes expose their allowed values as static readonly instances, each
 * passing a code, a Chinese display name and a resource key to BaseEnumerationV2.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 团体类型
    /// </summary>
    public class GroupCategoriesCodes : BaseEnumerationV2
    {
        /// <summary>
        /// Each code matches its field name, and each resource key is System_Enum_, then the class
        /// name, then the code.
        /// </summary>
        public static readonly GroupCategoriesCodes Organization = new GroupCategoriesCodes("Organization", "展商", "System_Enum_GroupCategoriesCodes_Organization");
        public static readonly GroupCategoriesCodes Personal = new GroupCategoriesCodes("Personal", "参会个人", "System_Enum_GroupCategoriesCodes_Personal");
        public static readonly GroupCategoriesCodes ExhibitorMember = new GroupCategoriesCodes("ExhibitorMember", "展商证件人员", "System_Enum_GroupCategoriesCodes_ExhibitorMember");

        public GroupCategoriesCodes(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
    /// <summary>
    /// 团体参会
    /// </summary>
    public class OrganizationTypeCodes : BaseEnumerationV2
    {
        public static readonly OrganizationTypeCodes Exhibitor = new OrganizationTypeCodes("Exhibitor", "展商", "System_Enum_OrganizationTypeCodes_Exhibitor");
        /// <summary>
        /// Shares the code "Organization" with GroupCategoriesCodes.Organization but is a separate
        /// type with a different display name.
        /// </summary>
        public static readonly OrganizationTypeCodes Organization = new OrganizationTypeCodes("Organization", "参会团体", "System_Enum_OrganizationTypeCodes_Organization");

        public OrganizationTypeCodes(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
