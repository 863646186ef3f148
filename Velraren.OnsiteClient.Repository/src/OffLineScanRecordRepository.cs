/*
 * Stores offline scan records; it declares no members, so all persistence and upload tracking come
 * from the base repository it extends.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;

namespace Velraren.OnsiteClient.Repository
{
    public class OffLineScanRecordRepository : BaseSupportUploadRepository<OffLineScanRecord, DeliveryRecord>, IOffLineScanRecordRepository
    {

    }
}
