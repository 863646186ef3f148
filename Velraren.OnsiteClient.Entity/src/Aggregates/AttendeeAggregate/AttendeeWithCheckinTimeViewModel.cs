using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class AttendeeWithCheckinTimeViewModel : Attendee
    {
        /// <summary>
        /// 首次签到时间
        /// </summary>
        public DateTime? FirstCheckinTime { get; set; }

        public AttendeeWithCheckinTimeViewModel(Attendee attendee)
        {
            var type1 = attendee.GetType();
            foreach (var type1Property in type1.GetProperties())
            {
                if (type1Property.CanWrite)
                {
                    var value = type1Property.GetValue(attendee);
                    type1Property.SetValue(this, value);
                }
            }
        }

        public AttendeeWithCheckinTimeViewModel()
        {

        }
    }
}
