/*
 * Adds to the generic temperature record repository a paged search under a main bvent id. The
 * search takes a TemperatureRecordQuery and returns TemperatureRecordQueryResult items rather than
 * stored entities, and it has no upload tracking.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ITemperatureMeasurementRecordRepository : IRepository<TemperatureMeasurementRecord>
    {
        Task<PaginatedItemsBody<TemperatureRecordQueryResult>> SearchTemperatureRecordAsync(int pageNo, int pageSize, string mainBventId, TemperatureRecordQuery query);
    }
}
