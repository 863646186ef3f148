/*
 * Stores scan logs with upload tracking from ISupportUploadRepository, and adds a batch save and a
 * paged search driven by a ScanLogQuery under a main bvent id.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IScanLogRepository : ISupportUploadRepository<ScanLog>
    {
        /// <summary>
        /// 批量保存扫描记录
        /// </summary>
        /// <param name="aggregates"></param>
        /// <returns>保存成功的记录</returns>
        Task<List<ScanLog>> BatchSaveScanLogsAsync(List<ScanLog> aggregates);

        /// <summary>
        /// This search takes the same page, main bvent and query arguments as the check-in search,
        /// but it returns ScanLog entities directly rather than a separate result type.
        /// </summary>
        Task<PaginatedItemsBody<ScanLog>> SearchScanLogAsync(int pageNo, int pageSize, string mainBventId, ScanLogQuery query);
    }
}
