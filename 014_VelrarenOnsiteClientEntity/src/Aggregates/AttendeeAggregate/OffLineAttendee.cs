namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class OffLineAttendee : BaseBventEntity
    {
    }
}
