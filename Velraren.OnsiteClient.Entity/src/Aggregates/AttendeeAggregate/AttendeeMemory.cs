/*
 * Keeps a light set of attendee lookup values with no behaviour: check-in code, mobile and
 * MobilePart, email, ID number, RFID code, full name and its pinyin.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class AttendeeMemory
    {
        public string AttendeeId { get; set; }
        public string BventId { get; set; }

        public string CheckinCode { get; set; }

        public string Mobile { get; set; }
        public string MobilePart { get; set; }
        public string Email { get; set; }
        public string IdNumber { get; set; }
        public string RfidCode { get; set; }
        public string FullName { get; set; }
        public string FullNamePY { get; set; }

    }
}
