/*
 * Adds BventId to IEntity so a record can be tied to one bvent.
 */
namespace Velraren.OnsiteClient.Entity
{
    public interface IBventEntity : IEntity
    {
        string BventId { get; set; }
    }
}
