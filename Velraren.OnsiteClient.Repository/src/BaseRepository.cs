/*
 * Generic Dapper and DapperExtensions repository for entities implementing IEntity. A static
 * constructor picks the SQL dialect for each closed generic type from AppSettings.DataBaseType.
 * Connections are created only for SQLite, in a file named after TDatabase inside the Data10
 * folder beside the application. Each data access opens its own connection through GetDbConnection
 * and disposes it on return, so no connection or transaction is held between calls. Write methods
 * wrap their statements in a transaction that is logged, rolled back and rethrown on failure.
 * BatchSaveAsync works through pages of 500 items and routes each item to BatchDeleteAsync,
 * UpdateRangeAsync or InsertRangeAsync, depending on IsDeleted and on whether its Id already
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Attributes;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Infrastructure.Enums;
using Dapper;
using DapperExtensions;
using DapperExtensions.Sql;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// TDatabase is used only for its type name, which becomes the SQLite file name. TEntity
    /// supplies the table and mapping, plus the Id, CreatedDate, LatestUpdatedDate and IsDeleted
    /// members these methods read and write.
    /// </summary>
    public class BaseRepository<TEntity, TDatabase> : IRepository<TEntity>
        where TEntity : class, IEntity, new()
    {
        /// <summary>
        /// Runs once per closed generic type before its first use. It configures both the
        /// synchronous and the asynchronous DapperExtensions entry points with the same mapper and
        /// dialect, so Get and GetAsync build the same SQL. No mapper assemblies are supplied. A
        /// DataBaseType value matching no case configures nothing.
        /// </summary>
        static BaseRepository()
        {
            switch (AppSettings.DataBaseType)
            {
                case DataBaseType.Sqlite:

                    DapperAsyncExtensions.Configure(typeof(ClientAutoClassMapper<>), new List<Assembly>(),
                        new SqliteDialect());
                    DapperExtensions.DapperExtensions.Configure(typeof(ClientAutoClassMapper<>), new List<Assembly>(),
                        new SqliteDialect());
                    break;
                case DataBaseType.MySql:
                    DapperAsyncExtensions.Configure(typeof(ClientAutoClassMapper<>), new List<Assembly>(),
                        new MySqlDialect());
                    DapperExtensions.DapperExtensions.Configure(typeof(ClientAutoClassMapper<>), new List<Assembly>(),
                        new MySqlDialect());
                    break;
                case DataBaseType.SqlServer:
                    DapperAsyncExtensions.Configure(typeof(ClientAutoClassMapper<>), new List<Assembly>(),
                        new SqlServerDialect());
                    DapperExtensions.DapperExtensions.Configure(typeof(ClientAutoClassMapper<>), new List<Assembly>(),
                        new SqlServerDialect());
                    break;
            }
        }

        /// <summary>
        /// 默认获取TEntity类型数据库连接
        /// </summary>
        protected virtual IDbConnection GetDbConnection()
        {
            return GetDbConnection(typeof(TEntity));
        }


        /// <summary>
        /// Only SQLite returns a connection; MySql, SqlServer and any other value throw
        /// NotSupportedException. The path is BaseDirectory/Data10/&lt;TDatabase name&gt;.db, so
        /// BaseRepository&lt;Order&gt; opens Data10/Order.db. The table type and ExtendColumns are
        /// handed to the factory along with the path.
        /// </summary>
        protected virtual IDbConnection GetDbConnection(Type tableType)
        {
            switch (AppSettings.DataBaseType)
            {
                case DataBaseType.Sqlite:
                    var dbDataPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data10");
                    var dbFileName = typeof(TDatabase).Name + ".db";
                    var dbPath = System.IO.Path.Combine(dbDataPath, dbFileName);
                    return DbConnectionFactory.GetSQLiteConnection(tableType, dbPath, ExtendColumns);
                case DataBaseType.MySql:
                case DataBaseType.SqlServer:
                default:
                    throw new NotSupportedException("不支持的数据库类型");
            }
        }

        /// <summary>
        /// 获取类型对应的扩展列
        /// </summary>
        public IReadOnlyCollection<EventFieldToSqliteColumn> ExtendColumns { get; protected set; }


        protected virtual string GetTableName()
        {
            return GetTableName(typeof(TEntity));
        }

        protected virtual string GetTableName(Type type)
        {
            return DbConnectionFactory.GetTableName(type);
        }

        /// <summary>
        /// 查询默认的Sort 按最近更新时间
        /// </summary>
        protected virtual ISort DefaultSort
        {
            // Descending by LatestUpdatedDate, since the ascending flag is false, so GetPageAsync
            // lists the most recently updated rows first.
            get
            {
                return Predicates.Sort<TEntity>(t => t.LatestUpdatedDate, false);
            }
        }

        /// <summary>
        /// Looks up the row by its [PrimaryKey] Id through the mapper configured in the static
        /// constructor.
        /// </summary>
        public virtual TEntity Get(string id)
        {
            using (var conn = GetDbConnection())
            {
                return DapperExtensions.DapperExtensions.Get<TEntity>(conn, id);
            }
        }

        public virtual async Task<TEntity> GetAsync(string id)
        {
            using (var conn = GetDbConnection())
            {
                return await DapperAsyncExtensions.GetAsync<TEntity>(conn, id);
            }
        }


        /// <summary>
        /// Fills Id and CreatedDate only when they are missing, but always stamps
        /// LatestUpdatedDate. It then inserts in its own transaction and returns the Id, which may
        /// be newly generated.
        /// </summary>
        public virtual async Task<string> InsertAsync(TEntity aggregate)
        {
            if (string.IsNullOrWhiteSpace(aggregate.Id))
            {
                aggregate.Id = IdGenerator.GenerateNew();
            }
            if (aggregate.CreatedDate.IsNull())
            {
                aggregate.CreatedDate = DateTime.Now;
            }
            aggregate.LatestUpdatedDate = DateTime.Now;
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        await conn.InsertAsync(aggregate, trans);
                        trans.Commit();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        trans.Rollback();
                        throw;
                    }
                }
            }
            return aggregate.Id;
        }

        /// <summary>
        /// Callers pass a 1-based pageNo, and pageNo - 1 goes to DapperExtensions, so page 3 of
        /// size 20 requests index 2. The total comes from a second query on the same connection
        /// without a transaction. A null page result becomes an empty list.
        /// </summary>
        public virtual async Task<PaginatedItemsBody<TEntity>> GetPageAsync(int pageNo, int pageSize, object predicate)
        {
            using (var conn = GetDbConnection())
            {
                var defaultSort=new List<ISort>(){DefaultSort};
                var result = await conn.GetPageAsync<TEntity>(predicate, defaultSort, pageNo - 1, pageSize);
                var count = await conn.CountAsync<TEntity>(predicate);
                return new PaginatedItemsBody<TEntity>(pageNo, pageSize, count,
                    new List<TEntity>(result ?? new List<TEntity>()));
            }
        }

        /// <summary>
        /// ToList reads every row while the connection is still open, before the using block
        /// disposes it.
        /// </summary>
        public virtual IEnumerable<TEntity> GetList(object predicates)
        {
            using (var conn = GetDbConnection())
            {
                return conn.GetList<TEntity>(predicates).ToList();
            }
        }

        public virtual async Task<IEnumerable<TEntity>> GetListAsync(object predicates)
        {
            using (var conn = GetDbConnection())
            {
                return await conn.GetListAsync<TEntity>(predicates);
            }
        }

        public virtual async Task<int> GetCountAsync(object predicates)
        {
            using (var conn = GetDbConnection())
            {
                return await conn.CountAsync<TEntity>(predicates);
            }
        }

        /// <summary>
        /// 批量更新/保存
        /// </summary>
        public virtual async Task<List<TEntity>> BatchSaveAsync(List<TEntity> aggregates)
        {
            // Results accumulate across pages in this order for each page: deleted items, then
            // updated, then inserted. They are therefore not in input order.
            var returnAggregates = new List<TEntity>();
            //分批每次处理 500条
            const int pageSize = 500;
            // Ceiling division: 1,201 items give 2 full pages plus a remainder, so totalPage is 3
            // and the last page holds 201. An empty list gives 0 pages and an empty result.
            int totalCount = aggregates.Count();
            int totalPage = totalCount / pageSize;
            totalPage = totalCount % pageSize > 0 ? totalPage + 1 : totalPage;
            int pageNo = 1;
            // Each delete, update and insert step commits its own transaction, so a failure in a
            // later page or step leaves earlier ones already saved.
            while (pageNo <= totalPage)
            {
                var ccList = aggregates.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
                var containsDeleted = ccList.Where(t => t.IsDeleted).Select(t => t.Id).ToList(); //需要删除数据

                // Deleted items are removed by Id and returned as given, whether or not a row
                // existed.
                if (containsDeleted.Any())
                {
                    await BatchDeleteAsync(containsDeleted);
                    var deletedContains = ccList.Where(t => t.IsDeleted);
                    returnAggregates.AddRange(deletedContains);
                }

                IEnumerable<TEntity> oldAggregates;
                // Only the Id column is read for the existence check, and Dapper expands the ids
                // sequence into the IN list. Items with a blank Id are left out here, so they
                // always fall through to insert.
                using (var conn = GetDbConnection())
                {
                    var tableName = DbConnectionFactory.GetTableName<TEntity>();
                    var ids = ccList.Where(t => t.IsDeleted == false && string.IsNullOrWhiteSpace(t.Id) == false)
                        .Select(t => t.Id);
                    if (ids.Any())
                    {
                        oldAggregates =
                            await conn.QueryAsync<TEntity>(
                                "select Id from " + tableName + " where Id in @ids", new { ids = ids });
                    }
                    else
                    {
                        oldAggregates = new List<TEntity>();
                    }

                }

                //需要更新的数据 表数据中存在
                var needUpdate = ccList.Where(t => t.IsDeleted == false && oldAggregates.Any((x) => x.Id == t.Id))
                    .ToList();
                // An item counts as existing when any fetched row has the same Id, found by a
                // linear scan per item. UpdateRangeAsync writes these items as given and does not
                // stamp LatestUpdatedDate.
                if (needUpdate.Any())
                {
                    await UpdateRangeAsync(needUpdate);
                    returnAggregates.AddRange(needUpdate);
                }

                // 需要新增的数据  表数据中不存在
                var needInsert = ccList
                    .Where(t => t.IsDeleted == false && needUpdate.All((x) => x.Id != t.Id)).ToList();
                // Every non-deleted item not chosen for update is inserted. InsertRangeAsync gives
                // the blank-Id ones a new Id and dates, and its returned list carries those Ids.
                if (needInsert.Any())
                {
                    returnAggregates.AddRange(await InsertRangeAsync(needInsert));
                }
                pageNo++;
            }
            return returnAggregates;
        }

        /// <summary>
        /// Deletes in chunks of at most 800 ids, each chunk a separate DELETE, all inside one
        /// transaction so the chunks commit together or not at all. The connection is cast to
        /// SQLiteConnection. The result is the sum of affected rows, so ids not found add 0. An
        /// empty list runs no statement and returns 0.
        /// </summary>
        public virtual async Task<int> BatchDeleteAsync(List<string> ids)
        {
            int batchSize = 800; // 每批次删除的ID数量，根据SQLite限制进行调整

            int totalCount = 0;
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        string tableName = DbConnectionFactory.GetTableName<TEntity>();
                        for (int i = 0; i < ids.Count; i += batchSize)
                        {
                            // The last chunk may be shorter: 1,000 ids give chunks of 800 and 200.
                            // The second chunk's parameters are @id800 to @id999, because names
                            // use the absolute index.
                            int currentBatchSize = Math.Min(batchSize, ids.Count - i);
                            var parameterNames = Enumerable.Range(i, currentBatchSize).Select(x => "@id" + x).ToList();
                            var sql = "DELETE FROM " + tableName + " WHERE Id IN (" + string.Join(",", parameterNames) +
                                      ")";
                            using (var cmd = ((SQLiteConnection)conn).CreateCommand())
                            {
                                for (int j = 0; j < currentBatchSize; j++)
                                {
                                    cmd.Parameters.AddWithValue("@id" + (i + j), ids[i + j]);
                                }
                                cmd.CommandText = sql;
                                totalCount += await cmd.ExecuteNonQueryAsync();
                            }

                        }
                        trans.Commit();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        trans.Rollback();
                        throw;
                    }
                }
            }
            return totalCount;
        }

        /// <summary>
        /// Returns the ids that exist in the table, chunked like BatchDeleteAsync but without a
        /// transaction. An empty list yields no pages and an empty result. An id repeated in two
        /// different pages is returned once per page.
        /// </summary>
        public virtual async Task<List<string>> BatchInQueryAsync(List<string> ids)
        {
            int pageSize = 800;
            var result = new List<string>();
            using (var conn = GetDbConnection())
            {
                List<List<string>> pages = new List<List<string>>();
                // For example, 1,601 ids give Math.Ceiling(2.00125) = 3 pages holding 800, 800 and
                // 1 ids.
                int pageNumber = (int)Math.Ceiling((double)ids.Count / pageSize);
                for (int i = 0; i < pageNumber; i++)
                {
                    int startIndex = i * pageSize;
                    int count = Math.Min(pageSize, ids.Count - startIndex);
                    pages.Add(ids.GetRange(startIndex, count));
                }
                var tableName = DbConnectionFactory.GetTableName<TEntity>();
                foreach (var page in pages)
                {
                    // Names restart at @id0 for every page because each page gets its own command.
                    var parameterNames = Enumerable.Range(0, page.Count).Select(x => "@id" + x).ToList();
                    var sql = "SELECT id FROM " + tableName + " WHERE id IN (" +
                              string.Join(",", parameterNames) + ")";
                    using (var cmd = ((SQLiteConnection)conn).CreateCommand())
                    {
                        for (int j = 0; j < page.Count; j++)
                        {
                            cmd.Parameters.AddWithValue("@id" + j, page[j]);
                        }
                        cmd.CommandText = sql;
                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (reader.Read())
                            {
                                // Column 0 is the id selected above, read as a string.
                                var name = reader.GetString(0);
                                result.Add(name);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only items with a blank Id get a new Id and fresh CreatedDate and LatestUpdatedDate.
        /// Items that already carry an Id keep their dates, unlike in InsertAsync. All rows go
        /// through one InsertAsync call inside one timed and logged transaction. The same list
        /// instance, with Ids filled in, is returned.
        /// </summary>
        public virtual async Task<List<TEntity>> InsertRangeAsync(List<TEntity> aggregates)
        {
            foreach (TEntity t in aggregates.Where(t => string.IsNullOrWhiteSpace(t.Id)))
            {
                t.Id = IdGenerator.GenerateNew();
                t.CreatedDate = DateTime.Now;
                t.LatestUpdatedDate = DateTime.Now;
            }
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        var sw = System.Diagnostics.Stopwatch.StartNew();
                        await conn.InsertAsync<TEntity>(aggregates, trans);
                        sw.Stop();
                        Logger.Info(
                            $"批量添加{typeof(TEntity).Name} {aggregates.Count}耗时：{sw.ElapsedMilliseconds}");
                        trans.Commit();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        trans.Rollback();
                        throw;
                    }
                }
            }
            return aggregates;
        }

        /// <summary>
        ///  批量修改
        /// </summary>
        public virtual async Task<int> UpdateRangeAsync(List<TEntity> aggregates)
        {
            // A null or empty list returns 0 without opening a connection. Otherwise each item is
            // updated separately inside one transaction. The count is the number of updates that
            // reported true, so an item whose row is missing adds 0 but does not fail the batch.
            if (aggregates != null && aggregates.Any())
            {
                using (var conn = GetDbConnection())
                {
                    using (var trans = conn.BeginTransaction())
                    {
                        try
                        {
                            int count = 0;
                            foreach (var aggregate in aggregates)
                            {
                                count += await conn.UpdateAsync(aggregate, trans) == true ? 1 : 0;
                            }
                            trans.Commit();
                            return count;
                        }
                        catch (Exception e)
                        {
                            Logger.Error(e);
                            trans.Rollback();
                            throw;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Passes the SQL and parameters straight to Dapper on a new connection, which is disposed
        /// after the awaited result is returned.
        /// </summary>
        public async Task<IEnumerable<T>> QueryAsync<T>(string sql, object param = null,
            IDbTransaction transaction = null,
            int? commandTimeout = null)
        {
            using (var connection = GetDbConnection())
            {
                return await connection.QueryAsync<T>(sql, param, transaction, commandTimeout);
            }
        }

        /// <summary>
        /// Dapper returns the first column of the first row, converted to T.
        /// </summary>
        public async Task<T> ExecuteScalarAsync<T>(string sql, object param = null, IDbTransaction transaction = null,
            int? commandTimeout = null, bool disableCache = false)
        {
            using (var connection = GetDbConnection())
            {
                return await connection.ExecuteScalarAsync<T>(sql, param, transaction, commandTimeout);
            }
        }

        /// <summary>
        /// Stamps LatestUpdatedDate before writing, unlike UpdateRangeAsync. It returns the
        /// DapperExtensions success flag, and the transaction commits even when that flag is false.
        /// </summary>
        public virtual async Task<bool> UpdateAsync(TEntity aggregate)
        {
            aggregate.LatestUpdatedDate = DateTime.Now;
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        var result = await conn.UpdateAsync(aggregate, trans);
                        trans.Commit();
                        return result;
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        trans.Rollback();
                        throw;
                    }


                }
            }
        }


        public virtual TEntity GetDetail(string id)
        {
            return Get(id);
        }

        public virtual async Task<TEntity> GetDetailAsync(string id)
        {
            return await GetAsync(id);
        }

        /// <summary>
        /// Deletes by Id with raw SQL rather than through the DapperExtensions mapping. It returns
        /// true only when at least one row was removed, so an unknown id gives false rather than an
        /// exception.
        /// </summary>
        public virtual bool Delete(string id)
        {
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        var tableName = DbConnectionFactory.GetTableName<TEntity>();
                        string sql = "delete from " + tableName + " where Id = @id";
                        var result = conn.Execute(sql, new { id = id }) > 0;
                        trans.Commit();
                        return result;
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Asynchronous form of Delete with the same result rules.
        /// </summary>
        public virtual async Task<bool> DeleteAsync(string id)
        {
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        var tableName = DbConnectionFactory.GetTableName<TEntity>();
                        string sql = "delete from " + tableName + " where Id = @id";
                        var result = await conn.ExecuteAsync(sql, new { id = id }) > 0;
                        trans.Commit();
                        return result;
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every row in the table without a transaction. Errors are logged and returned as
        /// false instead of being thrown. An already empty table also returns false, so false alone
        /// does not tell a failure from nothing to delete.
        /// </summary>
        public virtual async Task<bool> ClearAsync()
        {
            try
            {
                using (var conn = GetDbConnection())
                {
                    var tableName = DbConnectionFactory.GetTableName<TEntity>();
                    string sql = "delete from " + tableName + " ";
                    return await conn.ExecuteAsync(sql) > 0;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }
        /// <summary>
        /// Counts rows whose Id equals id through a DapperExtensions field predicate; any count
        /// above zero means the row is present.
        /// </summary>
        public async Task<bool> IsExistAsync(string id)
        {
            return await GetCountAsync(Predicates.Field<TEntity>(t => t.Id, Operator.Eq, id)) > 0;
        }
    }

    /// <summary>
    /// Names the database file after the entity itself, so BaseRepository&lt;Order&gt; uses
    /// Order.db.
    /// </summary>
    public class BaseRepository<TEntity> : BaseRepository<TEntity, TEntity> where TEntity : class, IEntity, new()
    {
    }
}
