/*
 * Event arguments carrying the attendee ID and check-in code from a quick create; both are set
 * once in the constructor and read-only afterwards.
 */
using System;

namespace Velraren.OnsiteClient.Infrastructure.EventDispatch.EventArgs
{
    public class QuickCreateAttendeeCompletedEventArgs : System.EventArgs
    {
        public QuickCreateAttendeeCompletedEventArgs(string attendeeId, string checkinCode)
        {
            AttendeeId = attendeeId;
            CheckinCode = checkinCode;
        }

        public string AttendeeId { get; private set; }

        public string CheckinCode { get; private set; }


    }
}
