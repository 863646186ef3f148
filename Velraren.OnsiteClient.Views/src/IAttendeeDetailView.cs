using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     参会人详情视图
    /// </summary>
    public interface IAttendeeDetailView : ISingleEntityOperationView<Attendee>
    {
    }
}
