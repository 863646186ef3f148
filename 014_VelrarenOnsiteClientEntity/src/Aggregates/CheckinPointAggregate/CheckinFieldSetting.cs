namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    public class CheckinFieldSetting
    {
    }
}
