/*
 * Pages and lists offline scan record groups for one event using hand-written SQL over Dapper. The
 * search builds one where clause that always filters by BventId and adds the check point, scan
 * date and device name filters only when they are given. It runs a count with that clause first
 * and runs the page query only when the count is above zero. A second method returns the scan
 * dates present for the event.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using DapperExtensions;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    public class OffLineScanRecordGroupRepository : BaseRepository<OffLineScanRecordGroup, DeliveryRecord>, IOffLineScanRecordGroupRepository
    {
        /// <summary>
        /// 查询离线扫码记录
        /// </summary>
        public async Task<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(string bventId, int pageNo, int pageSize,
            string keyWords, string checkPointId = "", string scanDate = "")
        {
            var tableName = GetTableName();
            // Both queries below reuse this clause, so the total and the page always apply the
            // same filters.
            StringBuilder where = new StringBuilder(" where BventId=@bventId");
            if (!string.IsNullOrWhiteSpace(checkPointId))
                where.Append($" and CheckinPointId=@checkPointId ");
            if (!string.IsNullOrWhiteSpace(scanDate))
                where.Append($" and ScanDate=@scanDate ");
            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                // The keyword is stripped of whatever matches the shared pattern and then trimmed;
                // if nothing remains, no device name filter is added.
                keyWords = Regex.Replace(keyWords, Regexs.StringTextFormatRegex, "").Trim();
                if (!string.IsNullOrWhiteSpace(keyWords))
                    where.Append(" and DeviceName like '%' || @keyWords || '%' ");
            }

            using (IDbConnection conn = GetDbConnection(typeof(OffLineScanRecordGroup)))
            {
                string countSql = $"select count(1) from {tableName} {where}";
                int count = await conn.ExecuteScalarAsync<int>(countSql, new { bventId, keyWords, checkPointId, scanDate });

                var scanRecords = new List<OffLineScanRecordGroup>();

                // When nothing matches, the page query is skipped and an empty list is returned
                // with a total of zero.
                if (count > 0)
                {
                    var latestUpdateSort = nameof(DeliveryRecord.LatestUpdatedDate);
                    // pageNo is 1-based: for pageNo 3 and pageSize 20 the offset is 40, and "limit
                    // 40, 20" returns rows 41 to 60, newest update first.
                    var limitStartIndex = (pageNo - 1) * pageSize;

                    var sql = $"select * from {tableName} {where} order by {latestUpdateSort} desc limit @limitStartIndex, @pageSize";

                    var result = await conn.QueryAsync<OffLineScanRecordGroup>(sql,
                        new { bventId, keyWords, checkPointId, scanDate, limitStartIndex = limitStartIndex, pageSize = pageSize, });


                    scanRecords = result?.ToList();
                }
                return new PaginatedItemsBody<OffLineScanRecordGroup>(pageNo, pageSize, count,
                        new List<OffLineScanRecordGroup>(scanRecords));
            }
        }

        public async Task<List<string>> GetAllOfflineScanDateAsync(string bventId)
        {
            var tableName = GetTableName();
            StringBuilder where = new StringBuilder(" where BventId=@bventId");

            using (IDbConnection conn = GetDbConnection(typeof(OffLineScanRecordGroup)))
            {
                // GROUP BY yields each distinct scan date once; the order of the dates is not
                // specified.
                string sql = $"select ScanDate from {tableName} {where}  GROUP BY ScanDate";
                return (await conn.QueryAsync<string>(sql, new { bventId }))?.ToList();
            }
        }

    }
}
