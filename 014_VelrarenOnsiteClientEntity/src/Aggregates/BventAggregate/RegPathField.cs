namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    public class RegPathField : BventField
    {
    }
}
