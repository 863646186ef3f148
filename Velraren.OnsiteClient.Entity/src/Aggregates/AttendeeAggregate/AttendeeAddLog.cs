/*
 * Log record for adding an attendee, holding its ID and any error message.
 */
using Velraren.OnsiteClient.Entity.Attributes;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 添加参会人日志
    /// </summary>
    public class AttendeeAddLog : BaseBventSupportUploadEntity
    {
        public AttendeeAddLog()
        {
            // Stamped with local machine time, not UTC, when constructed.
            CreatedDate = DateTime.Now;
        }

        public string AttendeeId { get; set; }

        public string ErrorMessage { get; set; }        
    }
}
