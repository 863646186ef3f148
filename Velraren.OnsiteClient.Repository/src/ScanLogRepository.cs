/*
 * Queries and saves scan log rows in a SQLite table through Dapper and a raw SQLiteCommand.
 * SearchScanLogAsync builds one WHERE clause from the optional filters in a ScanLogQuery and uses
 * it twice: first for a total count, then, with ordering and paging added, for one page of rows.
 * BatchSaveScanLogsAsync sorts a batch into deletes, updates of rows that already exist, and
 * inserts of the rest. It hands the inserts to BatchInsertRecords, which writes them one statement
 * at a time inside a single transaction. Table names, connections, logging and the delete, update
 * and existence checks come from the base repository.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    public class ScanLogRepository : BaseSupportUploadRepository<ScanLog, DeliveryRecord>, IScanLogRepository
    {
        /// <summary>
        /// Returns one page of scan logs for the event id in mainBventId, newest ScanTime first,
        /// with the total number of matching rows; pageNo is 1-based. A null query returns null
        /// rather than an empty page.
        /// </summary>
        public async Task<PaginatedItemsBody<ScanLog>> SearchScanLogAsync(int pageNo, int pageSize, string mainBventId, ScanLogQuery query)
        {
            if (query == null)
                return null;

            string tableName = DbConnectionFactory.GetTableName<ScanLog>();
            StringBuilder sbSql = new StringBuilder($"SELECT * FROM {tableName} ");
            // The filter is kept apart from the SELECT so the count query can reuse exactly the
            // same conditions without ORDER BY or LIMIT.
            StringBuilder sqlFilter = new StringBuilder($" WHERE BventId=@mainBventId ");

            if (query.ScanTimeFrom != null)
            {
                // Date bounds go into the SQL text as 'yyyy-MM-dd HH:mm:ss' literals passed to
                // SQLite's datetime(), and both bounds are inclusive, so a From and To of the same
                // second match scans at that second.
                sqlFilter.Append(" And ScanTime >= datetime('" + query.ScanTimeFrom.Value.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            }
            if (query.ScanTimeTo != null)
            {
                sqlFilter.Append(" And ScanTime <= datetime('" + query.ScanTimeTo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            }
            if (!string.IsNullOrWhiteSpace(query.CheckinPointId))
            {
                // A blank or whitespace-only value counts as no filter, here and for Direction.
                sqlFilter.Append(" And CheckinPointId = @checkinPointId");
            }

            if (!string.IsNullOrWhiteSpace(query.Direction))
            {
                sqlFilter.Append(" And Direction = @direction");
            }
            if (!string.IsNullOrWhiteSpace(query.MatchStatus))
            {
                // The value Success stands for the group Success, Repeat and FoundMultiple. Any
                // other non-blank value selects every status outside that group, so for example
                // Failed and Unknown give the same rows.
                if (query.MatchStatus == "Success")
                {
                    sqlFilter.Append(" And MatchStatus IN ('Success','Repeat','FoundMultiple')");
                }
                else
                {
                    sqlFilter.Append(" And MatchStatus NOT IN ('Success','Repeat','FoundMultiple')");
                }
            }
            string keyWords = null;
            if (!string.IsNullOrWhiteSpace(query.KeyWords))
            {
                // Matches of Regexs.StringTextFormatRegex are removed and the rest is trimmed; if
                // nothing is left, no keyword clause is added.
                keyWords = System.Text.RegularExpressions.Regex.Replace(query.KeyWords, Regexs.StringTextFormatRegex, "").Trim();
                if (!string.IsNullOrWhiteSpace(keyWords))
                {
                    // SQLite's || operator joins the wildcards around the bound value, giving a
                    // substring match on FullName or on ScanCode.
                    sqlFilter.Append(" And (FullName LIKE '%' || @keyWords || '%'  OR ScanCode LIKE '%' || @keyWords || '%' ) ");
                }
            }
            sbSql.Append(sqlFilter);
            sbSql.Append(" order by ScanTime desc ");
            // SQLite reads LIMIT a, b as an offset a followed by a row count b, so the second
            // bound value, limitEndIndex, is the page size.
            sbSql.Append(" limit @limitStartIndex, @limitEndIndex");

            // Example: pageNo 3 and pageSize 20 give an offset of 40 and up to 20 rows, which are
            // matching rows 41 to 60.
            int limitEndIndex = pageSize;
            int limitStartIndex = (pageNo - 1) * pageSize;
            string checkinPointId = query.CheckinPointId;
            string direction = query.Direction;
            using (var conn = GetDbConnection())
            {

                string countSql = $"SELECT COUNT(1) FROM {tableName} {sqlFilter} ";
                // The count query gets the same filter parameters without the paging values. When
                // it finds no rows, the page query is skipped and the empty page at the end is
                // returned.
                var count = await conn.ExecuteScalarAsync<int>(countSql, new { mainBventId, checkinPointId, direction, keyWords });
                if (count > 0)
                {
                    var result = await conn.QueryAsync<ScanLog>(sbSql.ToString(), new
                    {
                        mainBventId,
                        checkinPointId,
                        direction,
                        keyWords,
                        limitStartIndex,
                        limitEndIndex
                    });
                    // The total reported is the count from the first query, not the number of rows
                    // in this page.
                    return new PaginatedItemsBody<ScanLog>(pageNo, pageSize, count, result.ToList());
                }
            }
            // Reached when the count is zero: the page number and size are returned with a total
            // of 0 and an empty list.
            return new PaginatedItemsBody<ScanLog>(pageNo, pageSize, 0, new List<ScanLog>());
        }

        /// <summary>
        /// Saves a mixed batch in three steps. Records flagged IsDeleted are deleted by Id, live
        /// records whose Id already exists are updated, and every other live record is inserted,
        /// including those with a blank Id. The returned list holds every input record in its
        /// original order, deleted ones included. Example: D (deleted), A and B (already stored),
        /// C, and one record with no Id give one delete, two updates and two inserts.
        /// </summary>
        public async Task<List<ScanLog>> BatchSaveScanLogsAsync(List<ScanLog> aggregates)
        {
            // aggregates must not be null, because its Count is read before any other work.
            Logger.Info($"批量保存扫描记录开始：总计：{aggregates.Count}");

            List<ScanLog> result = new List<ScanLog>();


            var deleteAggregateIds = aggregates.Where(t => t.IsDeleted).Select(t => t.Id).ToList();
            if (deleteAggregateIds.Any())
            {
                Logger.Info($"批量保存扫描记录，有删除的记录？{deleteAggregateIds.Count}");
                await this.BatchDeleteAsync(deleteAggregateIds);
            }

            var updateAggregates = new List<ScanLog>();

            // Only live records with a non-blank Id are looked up. Records with a blank Id skip
            // the lookup and end up in the insert step.
            var queryRecordIds = aggregates.Where(t => !t.IsDeleted && !string.IsNullOrWhiteSpace(t.Id)).Select(t => t.Id);
            if (queryRecordIds.Any())
            {
                // The values returned are compared with record Ids below, so they are treated as
                // the Ids already stored. A null or empty result leaves updateAggregates empty,
                // and every live record is then inserted.
                var exitsIds = await base.BatchInQueryAsync(queryRecordIds.ToList());
                if (exitsIds != null && exitsIds.Any())
                {
                    Logger.Info($"新版本批量保存扫描记录，有存在的记录？{exitsIds.Count}");
                    // Every live input record whose Id is in the returned set is updated, so
                    // several batch entries sharing one stored Id are all passed to
                    // UpdateRangeAsync.
                    updateAggregates = aggregates.Where(t => !t.IsDeleted && exitsIds.Any(x => x == t.Id)).ToList();
                    if (updateAggregates.Any())
                    {
                        await this.UpdateRangeAsync(updateAggregates);
                    }
                }
            }

            // Records are kept out of the insert by Id, not by reference, so any record sharing an
            // Id with an updated one is not inserted.
            var insertAggregates = aggregates.Where(t => !t.IsDeleted && !updateAggregates.Any(x => x.Id == t.Id)).ToList();
            if (insertAggregates.Any())
            {
                // Inserts run last, after the deletes and updates have finished.
                await BatchInsertRecords(insertAggregates);
            }

            result.AddRange(aggregates);
            return result;
        }


        /// <summary>
        /// Inserts the records over one connection, in one transaction, with one command whose 28
        /// parameters are created once and given new values for each record. It returns the number
        /// of records passed in, not a count of affected rows.
        /// </summary>
        private async Task<int> BatchInsertRecords(List<ScanLog> records)
        {
            // The placeholders must follow the table's column order, because the INSERT below
            // names no columns. A column change in the table or in ScanLog means updating this
            // list, the parameter declarations and the value bindings together.
            string valuesParam = "@CheckinPointId,@CheckinPointName,@CheckinPointType,@ScanMode,@ScanCode,@Direction,@DeviceId,@DeviceName,@ScanTime,@FaceIdentifyTime,@FromType,@MatchStatus,@AttendeeId,@FullName,@AttendeeAvatar,@CameraImage,@SimilarityScore,@NeedUpload,@UploadTime,@BventId,@Id,@LatestUpdatedDate,@LatestUpdatedUserId,@CreatedDate,@CreatedUserId,@TenantId,@TopOrgId,@IsDeleted";
            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {

                        System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();

                        using (var cmd = (SQLiteCommand)conn.CreateCommand())
                        {
                            // Each DbType sets how a value is bound: the dates as DateTime, and
                            // SimilarityScore, NeedUpload and IsDeleted as Int32.
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinPointId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinPointName", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinPointType", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@ScanMode", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@ScanCode", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Direction", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@DeviceId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@DeviceName", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@ScanTime", DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@FaceIdentifyTime", DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@FromType", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@MatchStatus", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@FullName", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeAvatar", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CameraImage", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@SimilarityScore", DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@NeedUpload", DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@UploadTime", DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@BventId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@LatestUpdatedDate", DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@LatestUpdatedUserId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CreatedDate", DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@CreatedUserId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@TenantId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@TopOrgId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@IsDeleted", DbType.Int32));
                            foreach (var record in records)
                            {
                                // Values are set by parameter name, so their order here does not
                                // matter, but each name must match one declared above.
                                cmd.Parameters["@CheckinPointId"].Value = record.CheckinPointId;
                                cmd.Parameters["@CheckinPointName"].Value = record.CheckinPointName;
                                cmd.Parameters["@CheckinPointType"].Value = record.CheckinPointType;
                                cmd.Parameters["@ScanMode"].Value = record.ScanMode;
                                cmd.Parameters["@ScanCode"].Value = record.ScanCode;
                                cmd.Parameters["@Direction"].Value = record.Direction;
                                cmd.Parameters["@DeviceId"].Value = record.DeviceId;
                                cmd.Parameters["@DeviceName"].Value = record.DeviceName;
                                cmd.Parameters["@ScanTime"].Value = record.ScanTime;
                                cmd.Parameters["@FaceIdentifyTime"].Value = record.FaceIdentifyTime;
                                cmd.Parameters["@FromType"].Value = record.FromType;
                                cmd.Parameters["@MatchStatus"].Value = record.MatchStatus;
                                cmd.Parameters["@AttendeeId"].Value = record.AttendeeId;
                                cmd.Parameters["@FullName"].Value = record.FullName;
                                cmd.Parameters["@AttendeeAvatar"].Value = record.AttendeeAvatar;
                                cmd.Parameters["@CameraImage"].Value = record.CameraImage;
                                cmd.Parameters["@SimilarityScore"].Value = record.SimilarityScore;
                                cmd.Parameters["@NeedUpload"].Value = record.NeedUpload;
                                cmd.Parameters["@UploadTime"].Value = record.UploadTime;
                                cmd.Parameters["@BventId"].Value = record.BventId;
                                cmd.Parameters["@Id"].Value = record.Id;
                                cmd.Parameters["@LatestUpdatedDate"].Value = record.LatestUpdatedDate;
                                cmd.Parameters["@LatestUpdatedUserId"].Value = record.LatestUpdatedUserId;
                                cmd.Parameters["@CreatedDate"].Value = record.CreatedDate;
                                cmd.Parameters["@CreatedUserId"].Value = record.CreatedUserId;
                                cmd.Parameters["@TenantId"].Value = record.TenantId;
                                cmd.Parameters["@TopOrgId"].Value = record.TopOrgId;
                                cmd.Parameters["@IsDeleted"].Value = record.IsDeleted;
                                // The command text is the same for every record; only the bound
                                // values change from one execution to the next.
                                cmd.CommandText = "INSERT INTO " + GetTableName() + "  VALUES (" + valuesParam + ")";
                                await cmd.ExecuteNonQueryAsync();
                            }

                        }

                        // The commit runs only after every record has executed, and the time
                        // logged after it covers binding and executing the whole batch.
                        trans.Commit();

                        watch.Stop();
                        Logger.Info($"批量保存扫描记录结束{records.Count}耗时：{watch.ElapsedMilliseconds}");

                    }
                    catch (Exception exp)
                    {
                        // On any failure the transaction is rolled back and the exception is
                        // logged and then rethrown, so the caller still receives the original
                        // error.
                        trans.Rollback();
                        Logger.Error(exp);
                        throw;
                    }
                }
            }

            return records.Count;
        }
    }
}
