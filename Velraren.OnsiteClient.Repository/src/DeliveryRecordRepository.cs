/*
 * Repository for DeliveryRecord that relies entirely on the inherited base operations.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.Repository
{
    public class DeliveryRecordRepository : BaseRepository<DeliveryRecord>, IDeliveryRecordRepository
    {
    }
}
