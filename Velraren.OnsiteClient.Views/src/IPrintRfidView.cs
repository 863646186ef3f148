/*
 * Single-attendee view state for RFID printing: the RFID code, the attendee id, and flags for
 * badge, RFID binding and print success.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Views
{
    public interface IPrintRfidView : ISingleEntityOperationView<Attendee>
    {
        string RfidCode { set; get; }
        bool HasBadge { set; get; }
        bool HasBindRfid { set; get; }
        string AttendeeId { set; get; }
        bool PrintSuccessed { set; get; }
    }
}
