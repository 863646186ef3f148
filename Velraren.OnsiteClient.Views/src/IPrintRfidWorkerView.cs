/*
 * Extends the RFID print view with calls a caller can drive. These cover choosing a badge template
 * for an attendee, showing the printing view, and handling an RFID not bound to an attendee or an
 * attendee who already has a badge.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface IPrintRfidWorkerView:IPrintRfidView
    {
        string SelectPrintBadgeTemplate(Attendee attendee, IList<BadgeTemplate> templates);
        bool ShowPrintingView(Attendee attendee,BadgeTemplate badgeTemplate,string rfidCode);
      
        bool ShowRfidNotBindAttendeeView();
        void ShowBindRfidToAttendeeView(string rfidCode);
        /// <summary>
        /// 共同属性
        /// </summary>
        bool IsAutoPrint { set; get; }
        bool ShowAttendeeHasBadgeView();
        void PrePrintRfid();
    }
}
