/*
 * Form contract for creating an attendee from name, mobile, email, company, position and remark
 * fields, plus a ticket offered through the Tickets dictionary. It declares a
 * CreateAttendeeSuccessed event for listeners.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    /// 快速创建嘉宾
    /// </summary>
    public interface IQuickyCreateAttendeeView : ISingleEntityOperationView<Attendee>
    {
        event EventHandler CreateAttendeeSuccessed;
        Dictionary<string, string> Tickets { get; set; }

        string FullName { get; set; }
        string Mobile { get; set; }

        string Email { get; set; }
        string Company { get; set; }
        string Position { get; set; }
        string Remark { set; get; }
        /// <summary>
        /// TicketId has only a getter, so callers read the selected ticket id from the view but
        /// cannot set it here.
        /// </summary>
        string TicketId { get; }

        void RenderView();
    }
}
