/*
 * Lists the registration process types as BaseEnumeration values: registration, lite registration,
 * exhibitor registration and registration of exhibitor badge holders. BventField.ProcessType
 * refers to these codes.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 报名流程类型
    /// </summary>
    public class ProcessTypeEnum : BaseEnumeration
    {
        public static readonly ProcessTypeEnum Registration = new ProcessTypeEnum("Registration", "报名");

        public static readonly ProcessTypeEnum LiteRegistration = new ProcessTypeEnum("LiteRegistration", "简易报名");

        public static readonly ProcessTypeEnum AttendeeOrganizationExhibitors = new ProcessTypeEnum("AttendeeOrganizationExhibitors", "展商报名");

        public static readonly ProcessTypeEnum AttendeeOrganizationMembers = new ProcessTypeEnum("AttendeeOrganizationMembers", "展商证件人员报名");

        /// <summary>
        /// The constructor is public, so codes other than these four can also be built.
        /// </summary>
        public ProcessTypeEnum(string code, string name)
            : base(code, name)
        {
        }
    }
}
