namespace Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate
{
    public class Badge : BaseEntity
    {
    }
}
