/*
 * Lists the three attendance-confirmation states, Agree, Refuse and None, as static readonly
 * instances. Each instance passes a code matching its field name, a display name and a resource
 * key to BaseEnumerationV2.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class AttendMeetingsStatus : BaseEnumerationV2
    {
        public static readonly AttendMeetingsStatus Agree = new AttendMeetingsStatus("Agree", "参会", "System_Enum_AttendMeetingsStatus_Agree");
        public static readonly AttendMeetingsStatus Refuse = new AttendMeetingsStatus("Refuse", "不参会", "System_Enum_AttendMeetingsStatus_Refuse");
        public static readonly AttendMeetingsStatus None = new AttendMeetingsStatus("None", "未确认", "System_Enum_AttendMeetingsStatus_None");


        public AttendMeetingsStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
