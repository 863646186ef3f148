/*
 * Enumerates attendee roles as static readonly instances, each passing a numeric string code, a
 * display name and a resource key to BaseEnumerationV2. None has code 0. Every other role uses a
 * distinct power of two from 1 to 256, so each non-zero code occupies its own bit.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class AttendeeRole : BaseEnumerationV2
    {


        /// <summary>
        /// 其他
        /// </summary>
        public static readonly AttendeeRole None = new AttendeeRole("0", "其他", "System_Enum_AttendeeRole_None");

        /// <summary>
        /// 参会个人
        /// </summary>
        public static readonly AttendeeRole Registrant = new AttendeeRole("1", "参会个人", "System_Enum_AttendeeRole_Registrant");
        /// <summary>
        /// 演讲嘉宾
        /// </summary>
        public static readonly AttendeeRole Speaker = new AttendeeRole("2", "演讲嘉宾", "System_Enum_AttendeeRole_Speaker");
        /// <summary>
        /// 随行人员
        /// </summary>

        public static readonly AttendeeRole Guest = new AttendeeRole("4", "随行人员", "System_Enum_AttendeeRole_Guest");
        /// <summary>
        /// 作者
        /// </summary>
        public static readonly AttendeeRole Author = new AttendeeRole("8", "作者", "System_Enum_AttendeeRole_Author");
        /// <summary>
        /// 普通观众
        /// </summary>
        public static readonly AttendeeRole Purchaser = new AttendeeRole("16", "普通观众", "System_Enum_AttendeeRole_Purchaser");

        /// <summary>
        /// 工作人员
        /// </summary>
        public static readonly AttendeeRole Personnel = new AttendeeRole("32", "工作人员", "System_Enum_AttendeeRole_Personnel");

        /// <summary>
        /// 评审专家
        /// </summary>
        public static readonly AttendeeRole EssayExpert = new AttendeeRole("64", "评审专家", "System_Enum_AttendeeRole_EssayExpert");
        /// <summary>
        /// 购票人
        /// </summary>
        public static readonly AttendeeRole TicketBuyer = new AttendeeRole("128", "购票人", "System_Enum_AttendeeRole_TicketBuyer");
        /// <summary>
        /// 展商成员
        /// </summary>
        public static readonly AttendeeRole ExhibitorMember = new AttendeeRole("256", "展商成员", "System_Enum_AttendeeRole_ExhibitorMember");

        /// <summary>
        /// The code is a string, so a numeric role value has to be written as text to equal a
        /// role's code. For example, SimpleAttendee holds AttendeeRole as a long, and its 8
        /// corresponds to Author only as "8".
        /// </summary>
        public AttendeeRole(string code, string name, string resourcKey) : base(code, name, resourcKey)
        {
        }
    }
}
