/*
 * Declares uploadable storage for offline scan records, adding no members of its own.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IOffLineScanRecordRepository : ISupportUploadRepository<OffLineScanRecord>
    {
    }
}
