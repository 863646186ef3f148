/*
 * Event data bundling the attendee, badge template, print device and PrintAction passed to the
 * constructor. The setters are private, so the values cannot change after construction from
 * outside the class.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using System;
using System.Drawing.Printing;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public class PrintSucceedEventArgs : System.EventArgs
    {
        public PrintSucceedEventArgs(Attendee join, BadgeTemplate design, IPrintDevice printDevice, PrintAction action)
        {
            this.Join = join;
            this.Design = design;
            this.PrintDevice = printDevice;
            this.PrintAction = action;
        }

        public Attendee Join { get; private set; }

        public BadgeTemplate Design { get; private set; }

        public IPrintDevice PrintDevice { get; private set; }

        public PrintAction PrintAction { get; private set; }
    }
}
