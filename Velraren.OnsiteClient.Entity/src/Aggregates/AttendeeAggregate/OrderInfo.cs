/*
 * Holds one order line: id, name, integer quantity, decimal price and total amount, and a status
 * string.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
   public class OrderInfo
    {

        public string Id { get; set; }

        public string Name { get; set; }

        public int Quantity { get; set; }

        public decimal Price { get; set; }

        public decimal TotalAmount { get; set; }

        public string Status { get; set; }
    }
}
