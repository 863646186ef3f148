/*
 * Pages through, counts and marks as uploaded the rows of one entity table that still need
 * uploading for a given BventId. The page and count queries use the same filter, so a caller can
 * take the count, work out the number of pages, then fetch each page. After a page has been sent,
 * the update method clears the rows' upload flag so later page and count queries no longer return
 * them.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Infrastructure;
using Dapper;
using DapperExtensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    public class BaseSupportUploadRepository<TEntity, TDatabase> : BaseRepository<TEntity, TDatabase>, Interfaces.ISupportUploadRepository<TEntity>
        where TEntity : BaseBventSupportUploadEntity, new()
    {
        public virtual async Task<IEnumerable<TEntity>> GetNeedUploadEntitiesPageAsync(string bventId, int pageNo, int pageSize)
        {
            using (var conn = GetDbConnection())
            {
                // Both conditions are joined with AND, so only rows of this BventId that are still
                // flagged for upload match.
                var predicate1 = Predicates.Field<TEntity>(t => t.BventId, Operator.Eq, bventId);
                var predicate2 = Predicates.Field<TEntity>(t => t.NeedUpload, Operator.Eq, true);
                var group = new PredicateGroup()
                {
                    Operator = GroupOperator.And,
                    Predicates = new List<IPredicate>() { predicate1, predicate2 }
                };

                // The caller's pageNo starts at 1 and GetPageAsync takes a page index from 0, so
                // pageNo 2 with pageSize 50 becomes index 1, rows 51 to 100, ordered by
                // LatestUpdatedDate.
                return await conn.GetPageAsync<TEntity>(group, new ISort[] { Predicates.Sort<TEntity>(t => t.LatestUpdatedDate) }, pageNo - 1, pageSize);
            }
        }

        public virtual async Task<int> GetNeedUploadEntitiesCountAsync(string bventId)
        {
            using (var conn = GetDbConnection())
            {
                var predicate1 = Predicates.Field<TEntity>(t => t.BventId, Operator.Eq, bventId);
                var predicate2 = Predicates.Field<TEntity>(t => t.NeedUpload, Operator.Eq, true);
                var group = new PredicateGroup()
                {
                    Operator = GroupOperator.And,
                    Predicates = new List<IPredicate>() { predicate1, predicate2 }
                };

                // Uses the same filter as the page query so the count matches the rows it can
                // return.
                return await conn.CountAsync<TEntity>(group);
            }
        }

        public virtual async Task<int> UpdataUploadSuccessStatusAsync(string bventId, IEnumerable<TEntity> entities)
        {
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        var tableName = GetTableName();
                        // Dapper expands @ids into one parameter per id, and the BventId condition
                        // keeps ids from another BventId unchanged.
                        var sql = $"update {tableName} set NeedUpload = 0, UploadTime = @uploadTime where BventId = @bventId and Id in @ids";
                        var ids = entities.Select(t => t.Id).ToList();
                        // UploadTime is stamped with the machine's local time, not UTC.
                        var ret = await conn.ExecuteAsync(sql, new { bventId, ids, uploadTime = DateTime.Now });
                        trans.Commit();
                        return ret;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        trans.Rollback();
                        // The error is logged and rolled back, then rethrown so the caller can see
                        // that the rows stay flagged for upload.
                        throw;
                    }
                }
            }
        }
    }
}
