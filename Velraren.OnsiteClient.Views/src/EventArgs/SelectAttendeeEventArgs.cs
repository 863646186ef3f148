/*
 * Event data carrying a single selected Attendee and no scan record; the attendee is stored once
 * in the constructor and is not null-checked.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using System;

    public class SelectAttendeeEventArgs : EventArgs
    {
        public SelectAttendeeEventArgs(Attendee attendee)
        {
            SelectedAttendee = attendee;
        }

        /// <summary>
        /// 当前选择的参会者
        /// </summary>
        public Attendee SelectedAttendee { get; private set; }
    }
   
}
