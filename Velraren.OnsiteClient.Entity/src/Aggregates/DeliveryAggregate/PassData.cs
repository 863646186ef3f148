/*
 * Two code-and-name enumerations: CheckinCodeRuleEnum, on the two-argument BaseEnumeration, names
 * how a check-in code is checked, and ProcessStatusEnum, on BaseEnumerationV2 with resource keys,
 * names processing progress from Default through Processing to Completed.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;


namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class CheckinCodeRuleEnum : BaseEnumeration
    {
        /// <summary>
        /// Empty and ProcessStatusEnum.Default below are the only members in this file whose code
        /// is an empty string rather than the member name.
        /// </summary>
        public static readonly CheckinCodeRuleEnum Empty = new CheckinCodeRuleEnum("", "默认无规则");

        public static readonly CheckinCodeRuleEnum Simple = new CheckinCodeRuleEnum("Simple", "简单自校验");

        public static readonly CheckinCodeRuleEnum WithTicketCode = new CheckinCodeRuleEnum("WithTicketCode", "包含门票Code");
 
        public CheckinCodeRuleEnum(string code, string name) : base(code, name)
        {
        }
    }




    public class ProcessStatusEnum : BaseEnumerationV2
    {
        public static readonly ProcessStatusEnum Default = new ProcessStatusEnum("", "初始化", "System_Enum_ProcessStatusEnum_Default");

        public static readonly ProcessStatusEnum Processing = new ProcessStatusEnum("Processing", "处理中", "System_Enum_ProcessStatusEnum_Processing");

        public static readonly ProcessStatusEnum Completed = new ProcessStatusEnum("Completed", "已完成", "System_Enum_ProcessStatusEnum_Completed");

        public ProcessStatusEnum(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
