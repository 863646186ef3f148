/*
 * Declares delivery record storage with no members beyond the generic repository.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IDeliveryRecordRepository : IRepository<DeliveryRecord>
    {
    }
}
