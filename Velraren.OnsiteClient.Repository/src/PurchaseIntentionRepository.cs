/*
 * Reads purchase intention rows from their table, either by a set of codes or as every row of one
 * event.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using DapperExtensions;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Linq;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 意向人持久化仓储
    /// </summary>
    public class PurchaseIntentionRepository : BaseRepository<PurchaseIntention, Attendee>, IPurchaseIntentionRepository
    {
        /// <summary>
        /// 获取意向人列表
        /// </summary>
        /// <returns>意向人列表</returns>
        public async Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes)
        {
            using (IDbConnection conn = GetDbConnection())
            {
                // Dapper expands "in @codes" into one parameter per code; QueryAsync buffers
                // results by default, so they can be read after the connection is disposed.
                return await conn.QueryAsync<PurchaseIntention>(
                    $"SELECT * FROM {GetTableName()} WHERE code in @codes", new { codes });
            }
        }

        public async Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync(string bventId)
        {
            using (IDbConnection conn = GetDbConnection())
            {
                // The rows are copied into a list before the connection is disposed.
                return (await conn.QueryAsync<PurchaseIntention>(
                    $"SELECT * FROM {GetTableName()} WHERE BventId=@bventId", new { bventId }))?.ToList();
            }
        }
    }
}
