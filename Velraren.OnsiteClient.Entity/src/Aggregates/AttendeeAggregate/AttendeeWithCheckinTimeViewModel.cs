/*
 * Extends Attendee with a nullable first check-in time and can be built from an existing Attendee
 * by copying its writable properties.
 */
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
            var sourceType = attendee.GetType();
            // Properties are read from the argument's runtime type, so a null attendee throws.
            // Values are assigned as-is, so nested objects stay shared with the source.
            foreach (var property in sourceType.GetProperties())
            {
                if (property.CanWrite)
                {
                    var value = property.GetValue(attendee);
                    property.SetValue(this, value);
                }
            }
        }

        public AttendeeWithCheckinTimeViewModel()
        {

        }
    }
}
