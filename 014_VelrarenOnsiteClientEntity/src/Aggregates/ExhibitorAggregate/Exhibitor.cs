namespace Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate
{
    public class Exhibitor
    {
    }
}
