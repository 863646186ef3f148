using System.Collections.Generic;

namespace OnsiteClient.Entity.AddAttendee
{

    /// <summary>
    /// 添加参会人的参数
    /// </summary>
    public class AddAttendeeViewModel
    {
        /// <summary>
        /// 批量绑定到的目标子会（当操作目标不是参会人ASL2，并且绑定到不止一个子会时，系统只会创建一次虚拟参会人，因为创建的是展商成员，或者购票人）
        /// 而操作目标是参会人，并且绑定到n个子会的话，那么系统只能创建n个虚拟参会人
        /// </summary>
        public List<string> BventIds { get; set; }
        /// <summary>
        /// 参会人/展商成员/购票人的字段值
        /// </summary>
        public Dictionary<string, object> FieldValues { get; set; }

        /// <summary>
        /// 本次操作是否包含文件，如果包含文件，则先上传文件文件，在处理其他字段
        /// </summary>
        public bool ContainsFile { get; set; }

        /// <summary>
        /// 如果BatchAddTargetType 是 参会人 或者 展商成员，则使用这个值，而购票人传null
        /// </summary>
        public string TicketId { get; set; }
        /// <summary>
        /// BventId --接口传的
        /// 如果批量添加操作的目标是 参会人时，可以选择参会人类型，如果BatchAddTargetType不是 参会人，则传null
        /// </summary>
        public string AttendeeTypeId { get; set; }
    }
}
