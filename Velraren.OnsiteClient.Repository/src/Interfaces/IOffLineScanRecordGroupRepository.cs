/*
 * Reads offline scan record groups for a bvent: the distinct scan dates as strings, and a keyword
 * search with paging. Its checkpoint and scan-date filters are optional strings that default to
 * empty.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IOffLineScanRecordGroupRepository : IRepository<OffLineScanRecordGroup>
    {
        Task<List<string>> GetAllOfflineScanDateAsync(string bventId);

        Task<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(string bventId, int pageNo, int pageSize, string keyWords, string checkPointId = "", string scanDate = "");
    }

}
