/*
 * Carries one purchased item line for an attendee: the SKU and quantity, optional price, tax rate,
 * fee and payment amounts, and flags for main ticket and approval.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class AttendeeItemViewModel
    {
        public string AttendeeId { get; set; }

        public string RelationBventId { get; set; }

        public string AttendeeTicketId { get; set; }

        public string SkuId { get; set; }

        public decimal Quantity { get; set; }

        public string SkuName { get; set; }

        /// <summary>
        /// These money fields are nullable, so a missing value stays distinct from zero.
        /// </summary>
        public decimal? Price { get; set; }

        public decimal? TaxRate { get; set; }

        public decimal? Fee { get; set; }

        public bool IsMainTicket { get; set; }

        public decimal? PayableAmount { get; set; }

        public decimal? ActualPayment { get; set; }

        /// <summary>
        /// The setter is private, so only this class can change IsApproval.
        /// </summary>
        public bool IsApproval { get; private set; }

        public string BatchNo { get; set; }

        public int AttendeeType { get; set; }

        public string Remark { get; set; }

    }
}
