/*
 * Pages through gate logs, newest first, and returns each page together with the total log count.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    public class DeviceGateLogRepository : BaseRepository<GateLog, Gate>, IDeviceGateLogRepository
    {
        public async Task<PaginatedItemsBody<GateLog>> GetPaginatedGateLogsAsync(int pageNo, int pageSize)
        {
            using (var conn = GetDbConnection())
            {
                var sortColumn = Predicates.Sort<GateLog>(t => t.CreatedDate, false);
                // pageNo is 1-based and DapperExtensions pages are 0-based. For example, pageNo 3
                // with pageSize 20 reads index 2, which holds the 41st to 60th newest logs.
                var gateLogs = await conn.GetPageAsync<GateLog>(null, new[] { sortColumn }, pageNo - 1, pageSize);
                // A null predicate counts every log, so the total covers all pages.
                var gateLogCount = await conn.CountAsync<GateLog>(null);
                return new PaginatedItemsBody<GateLog>(pageNo, pageSize, gateLogCount, new List<GateLog>(gateLogs));
            }
        }
    }
}
