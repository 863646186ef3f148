/*
 * Declares attendee storage with no members beyond the generic repository.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IAttendee2Repository : IRepository<Attendee>
    {
    }
}
