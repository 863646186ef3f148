/*
 * Describes a badge printer tied to one template and one print device. It prints a batch of
 * attendees, can show a status dialog and a preview, and reports success through an event.
 */
using System;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters.Print;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public interface IBadgePrinter
    {
        void PrintToPrinter(List<PrintAttendee> printingAttendees, bool showStatusDialog = false, string dialogTitle = "");

        BadgeTemplate Design { get; }

        IPrintDevice PrintDevice { get; }

        bool ShowPreview { get; set; }

        /// <summary>
        /// 打印成功
        /// </summary>
        event EventHandler<PrintSucceedEventArgs> PrintSuccessed;
    }
}
