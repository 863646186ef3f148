/*
 * Print view contract that prints an Attendee to the printer, with a CheckinPoint, preview and
 * record-keeping flags and a PrintSuccessed event.
 */
using System;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

namespace Velraren.OnsiteClient.Views
{
    public interface ISupportPrintView
    {
        void PrintToPrinter(Attendee join);
        CheckinPoint CheckinPoint { get; }

        bool ShowPreview { get; set; }

        bool IsRecordPrintRecord { get; set; }

        event EventHandler PrintSuccessed;
    }
}
