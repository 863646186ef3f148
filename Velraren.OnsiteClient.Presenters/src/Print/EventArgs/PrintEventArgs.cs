/*
 * Defines the event argument types raised around printing: the start and completion of a whole
 * print task and of a single attendee's badge, plus the cancellation of one task or of several.
 * Each carries the PrintTask, and the badge events also carry the attendee and template involved.
 * Constructors throw ArgumentNullException for a null task, attendee or template, so handlers can
 * read these without null checks. The batch cancellation list is stored as given, and a null list
 * of cancelled details becomes an empty list.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Presenters.Print.EventArgs
{
    /// <summary>
    /// 打印任务批量取消相关事件
    /// </summary>
    public class PrintTaskBatchCancelledEventArgs : System.EventArgs
    {
        public PrintTaskBatchCancelledEventArgs(List<PrintTask> cancelledTasks)
        {

            // Stored without a null check, so CancelledTasks can be null. The reference is kept,
            // so handlers that change the list affect each other.
            this.CancelledTasks = cancelledTasks;
        }

        public List<PrintTask> CancelledTasks { get; }

    }

    /// <summary>
    /// 开始打印单个证件
    /// </summary>
    public class PrintAttendeeBadgeStartedEventArgs : System.EventArgs
    {
        public PrintAttendeeBadgeStartedEventArgs(PrintTask task, Attendee attendee, BadgeTemplate template, bool isSingle)
        {
            this.Task = task ?? throw new ArgumentNullException(nameof(task));
            this.Attendee = attendee ?? throw new ArgumentNullException(nameof(attendee));
            this.Template = template ?? throw new ArgumentNullException(nameof(template));
            this.IsSingle = isSingle;
        }
        /// <summary>
        /// The private setters mean only the constructor assigns these values.
        /// </summary>
        public PrintTask Task { get; private set; }

        public Attendee Attendee { get; private set; }
        public BadgeTemplate Template { get; private set; }
        public bool IsSingle { get; private set; }
    }

    /// <summary>
    /// 结束打印单个证件
    /// </summary>
    public class PrintAttendeeBadgeCompletedEventArgs : System.EventArgs
    {
        public PrintAttendeeBadgeCompletedEventArgs(PrintTask task, Attendee attendee, BadgeTemplate template, string completedStatus, bool isSingle)
        {
            this.Task = task ?? throw new ArgumentNullException(nameof(task));
            this.Attendee = attendee ?? throw new ArgumentNullException(nameof(attendee));
            this.Template = template ?? throw new ArgumentNullException(nameof(template));
            // CompletedStatus is a free-form string; it is not validated and may be null.
            this.CompletedStatus = completedStatus;
            this.IsSingle = isSingle;
        }
        public PrintTask Task { get; private set; }
        public Attendee Attendee { get; private set; }
        public BadgeTemplate Template { get; private set; }
        public string CompletedStatus { get; private set; }
        public bool IsSingle { get; private set; }
    }

    /// <summary>
    /// 打印任务取消事件
    /// </summary>
    public class PrintTaskCancelledEventArgs : System.EventArgs
    {
        public PrintTaskCancelledEventArgs(PrintTask task, List<PrintTaskItem> cancelSucceedDetails)
        {
            this.Task = task ?? throw new ArgumentNullException(nameof(task));
            // A null list becomes an empty one, so subscribers can iterate CancelSucceedDetails
            // directly.
            this.CancelSucceedDetails = cancelSucceedDetails ?? new List<PrintTaskItem>();
        }
        public PrintTask Task { get; private set; }
        public System.Collections.Generic.List<PrintTaskItem> CancelSucceedDetails { get; private set; }
    }

    /// <summary>
    /// 打印任务完成事件
    /// </summary>
    public class PrintTaskCompletedEventArgs : System.EventArgs
    {
        public PrintTaskCompletedEventArgs(PrintTask task, string status)
        {
            this.Task = task ?? throw new ArgumentNullException(nameof(task));

            // The status is stored unchecked and may be null, unlike the task.
            this.CompletedStatus = status;
        }
        public PrintTask Task { get; private set; }

        public string CompletedStatus { get; private set; }
    }

    /// <summary>
    /// 打印任务开始事件
    /// </summary>
    public class PrintTaskStartedEventArgs : System.EventArgs
    {
        public PrintTaskStartedEventArgs(PrintTask task)
        {
            this.Task = task ?? throw new ArgumentNullException(nameof(task));
        }
        public PrintTask Task { get; private set; }
    }

}
