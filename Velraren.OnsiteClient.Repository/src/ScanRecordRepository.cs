/*
 * Gives access to scan records through the inherited upload-supporting repository and adds no
 * members of its own.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.Repository
{
    public class ScanRecordRepository : BaseSupportUploadRepository<ScanRecord, DeliveryRecord>, IScanRecordRepository
    {
    }
}
