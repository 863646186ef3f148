/*
 * Records a sync summary: an attendee count, a diff update time held as a double, and the list of
 * attendee IDs to change.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.AppAggregate
{
    public class AttendeeSyncLog
    {
        public long AttendeeCount { get; set; }

        public double DiffUpdateTime { get; set; }

        /// <summary>
        /// 需要修改的参会人的ID
        /// </summary>
        public  List<string> AttendeeIds { get; set; }
    }
}
