using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 参会人修改日志
    /// </summary>
    public class AttendeeModifyLog:BaseBventSupportUploadEntity
    {
        public AttendeeModifyLog()
        {
            CreatedDate = DateTime.Now;
        }
        /// <summary>
        /// 机构id
        /// </summary>
        public string OrganizationId { get; set; }
        /// <summary>
        /// 操作类型：Attendee, TicketBuyer，TicketAttendee
        /// </summary>
        public string CheckinObjectType { get; set; }
        /// <summary>
        /// 参会人id
        /// </summary>
        public string AttendeeId { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// 参会人角色
        /// </summary>
        public string AttendeeRole { get; set; }
        /// <summary>
        /// 签到码
        /// </summary>
        public string CheckInCode { get; set; }
        /// <summary>
        /// 字段所属的数据文件名称
        /// </summary>
        public string Pkey { get; set; }
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 字段的显示名
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 字段类型
        /// </summary>
        public string FieldType { get; set; }
        /// <summary>
        /// 旧值
        /// </summary>
        public string OldValue { get; set; }
        /// <summary>
        /// 新值
        /// </summary>
        public string Value { get; set; }

        public string FromClientId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

    }
}
