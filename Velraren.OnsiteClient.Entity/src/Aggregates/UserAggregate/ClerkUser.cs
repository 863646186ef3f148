/*
 * Holds a clerk account's name, mobile number and company, with no behaviour of its own.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 文员账户
    /// </summary>
    public class ClerkUser
    {
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Company { get; set; }
    }
}
