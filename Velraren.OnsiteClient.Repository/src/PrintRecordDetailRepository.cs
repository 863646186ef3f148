/*
 * Stores and queries certificate print records for an event in a local SQLite table. It uses
 * base-class helpers for predicate queries, range updates, inserts and deletes, and uses Dapper or
 * a raw SQLiteCommand for hand-written SQL. A single insert first demotes the attendee's older
 * active records so the newest ActiveTime stays active. A batch save splits incoming records into
 * deletes, updates and inserts, and sends the inserts through one transaction. The paged listing
 * reads one page of rows and attaches each row's Attendee and CheckinPoint from the two injected
 * repositories, and two statistics queries count distinct printed attendees per type within a time
 * window.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using DapperExtensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// GetListAsync, UpdateRangeAsync, InsertAsync, BatchDeleteAsync, BatchInQueryAsync,
    /// GetTableName, GetDbConnection and Logger all come from the generic base class and act on the
    /// PrintRecordDetail table.
    /// </summary>
    public class PrintRecordDetailRepository : BaseSupportUploadRepository<PrintRecordDetail>, IPrintRecordDetailRepository
    {
        /// <summary>
        /// Used only by the paged listing, to attach Attendee objects to the rows it returns.
        /// </summary>
        private readonly IAttendeeRepository _attendeeRepository;
        /// <summary>
        /// Used only by the paged listing, to attach CheckinPoint objects matched by their Id.
        /// </summary>
        private readonly ICheckinPointRepository _checkinPointRepository;


        /// <summary>
        /// The dependencies are stored as given with no null check, so a null one fails only when
        /// the paged listing first calls it.
        /// </summary>
        public PrintRecordDetailRepository(IAttendeeRepository attendeeRepository, 
            ICheckinPointRepository checkinPointRepository)
        {
            _attendeeRepository = attendeeRepository;
            _checkinPointRepository = checkinPointRepository;
        }


        /// <summary>
        /// Returns every record matching both the event and the attendee, in whatever order
        /// GetListAsync yields them; a null from GetListAsync is passed on as null, not as an empty
        /// list.
        /// </summary>
        public async Task<List<PrintRecordDetail>> GetAttendeePrintRecordsAsync(string bventId, string attendeeId)
        {
            var bventIdPredicate = Predicates.Field<PrintRecordDetail>(t => t.BventId, Operator.Eq, bventId);
            var attendeePredicate = Predicates.Field<PrintRecordDetail>(t => t.AttendeeId, Operator.Eq, attendeeId);
            var predicateGroup = new PredicateGroup()
            {
                Operator = GroupOperator.And,
                Predicates = new List<IPredicate>()
                {
                    bventIdPredicate, attendeePredicate
                }
            };

            var list = await GetListAsync(predicateGroup);
            return list?.ToList();
        }

        /// <summary>
        /// Always returns true, and failures surface as exceptions. A record whose CanActive is
        /// false skips the demotion step and is inserted exactly as given.
        /// </summary>
        public async Task<bool> InsertPrintRecordAsync(PrintRecordDetail record)
        {
            if (record.CanActive)
            {
                // The lookup covers only the same attendee in the same event whose rows are both
                // CanActive and currently ActiveStatus, since only those can be demoted.
                var bventIdPredicate = Predicates.Field<PrintRecordDetail>(t => t.BventId, Operator.Eq, record.BventId);
                var attendeePredicate = Predicates.Field<PrintRecordDetail>(t => t.AttendeeId, Operator.Eq, record.AttendeeId);
                var canActivePredicate = Predicates.Field<PrintRecordDetail>(t => t.CanActive, Operator.Eq, true);
                var activePredicate = Predicates.Field<PrintRecordDetail>(t => t.ActiveStatus, Operator.Eq, true);

                var predicateGroup = new PredicateGroup()
                {
                    Operator = GroupOperator.And,
                    Predicates = new List<IPredicate>()
                    {
                        bventIdPredicate, attendeePredicate, canActivePredicate, activePredicate
                    }
                };

                var list = await GetListAsync(predicateGroup);

                var activeRecords = list?.ToList();
                // With no active rows there is nothing to compare, and the new record keeps
                // whatever ActiveStatus the caller set.
                if (!activeRecords.IsEmpty())
                {
                    // Example: existing active times are 09:00 and 11:00 and the new one is 10:00.
                    // The max 11:00 is later, so the new record is stored inactive and only the
                    // 09:00 row is demoted. With a new time of 12:00, the max becomes 12:00 and
                    // both existing rows are demoted.
                    var maxActiveTime = activeRecords.Select((p) => { return p.ActiveTime; }).Max();

                    if (maxActiveTime > record.ActiveTime)
                    {
                        record.ActiveStatus = false;
                    }
                    else
                    {
                        // On a tie the max equals the new time, so an existing row with the same
                        // ActiveTime is not below it and stays active alongside the new record.
                        maxActiveTime = record.ActiveTime;
                    }

                    //本次记录打印时间比其他打印记录大 更新其他记录为不是最新
                    foreach (var item in activeRecords.Where((p) => { return p.ActiveTime < maxActiveTime; }))
                    {
                        item.ActiveStatus = false;
                    }

                    // All fetched rows are written back, including any whose status did not
                    // change, before the new record is inserted.
                    await UpdateRangeAsync(activeRecords);
                }
            }
            // The insert happens whether or not demotion ran.
            await InsertAsync(record);
            return true;
        }

        /// <summary>
        /// Returns the first record with this certificate number in the event, or null. If several
        /// match, which one comes first depends on GetListAsync's order, because no ordering is
        /// requested.
        /// </summary>
        public async Task<PrintRecordDetail> GetPrintRecordByCertificationNoAsync(string bventId, string certificationCode)
        {
            var bventIdPredicate = Predicates.Field<PrintRecordDetail>(t => t.BventId, Operator.Eq, bventId);
            var certificateNoPredicate = Predicates.Field<PrintRecordDetail>(t => t.CertificateNo, Operator.Eq, certificationCode);

            var predicateGroup = new PredicateGroup()
            {
                Operator = GroupOperator.And,
                Predicates = new List<IPredicate>()
                {
                    bventIdPredicate, certificateNoPredicate
                }
            };

            var records = (await GetListAsync(predicateGroup))?.ToList();

            if (!records.IsEmpty())
            {
                return records.First();
            }
            return null;
        }

        /// <summary>
        /// Returns one page of the event's records, newest CreatedDate first, together with the
        /// total match count. certificateAttendeeIds narrows the rows only when keyWords survives
        /// cleanup; with blank keywords all of the event's records are paged.
        /// </summary>
        public async Task<PaginatedItemsBody<PrintRecordDetail>> GetExhibitorPrintRecordDetialRecords(string bventId,
            int pageIndex,
            int pageSize,
            List<string> certificateAttendeeIds,
            string keyWords)
        {
            var tableName = GetTableName();
            StringBuilder sbSql = new StringBuilder($"SELECT * FROM {tableName} ");
            var sbWhere = new StringBuilder($"WHERE BventId = @bventId ");

            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                // Text matched by Regexs.StringTextFormatRegex is removed and the rest trimmed, so
                // input made only of such text and spaces counts as no keyword in the next check.
                keyWords = Regex.Replace(keyWords, Regexs.StringTextFormatRegex, "").Trim();
            }

            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                keyWords = "%" + keyWords + "%";

                // With a keyword, rows are limited to the given attendee ids. A null or empty id
                // list means nothing can match, so an empty page with total 0 is returned without
                // touching the database.
                if (certificateAttendeeIds != null && certificateAttendeeIds.Any())
                {
                    // Dapper expands a list parameter after IN into one parameter per element,
                    // which is why the ids are passed as an array to both queries.
                    sbWhere.Append(" AND ( AttendeeId IN @certificateAttendeeIds ) ");

                }
                else
                {
                    return new PaginatedItemsBody<PrintRecordDetail>(pageIndex, pageSize, 0, new List<PrintRecordDetail>());
                }
            }

            // The WHERE clause is kept in its own builder so the count query can reuse it without
            // ORDER BY and LIMIT.
            sbSql.Append(sbWhere);

            sbSql.Append(" ORDER BY CreatedDate DESC ");
            // SQLite's "LIMIT offset, count" form skips limitStartIndex rows and returns at most
            // pageSize rows.
            sbSql.Append(" LIMIT @limitStartIndex, @pageSize");

            // pageIndex is 1-based: page 3 with pageSize 20 gives offset 40, so rows 41 to 60 are
            // returned.
            var limitStartIndex = (pageIndex - 1) * pageSize;

            using (var conn = GetDbConnection(typeof(PrintRecordDetail)))
            {
                // Counting over the same WHERE clause gives the number of matches across all
                // pages, and that number goes into the result, not the page length.
                var countSql = $"SELECT COUNT(1) FROM {tableName} {sbWhere}";

                var count = await conn.ExecuteScalarAsync<int>(countSql, new { bventId = bventId, keyWords = keyWords, certificateAttendeeIds = certificateAttendeeIds?.ToArray() });

                var list = new List<PrintRecordDetail>();

                // A zero count skips the page query and both lookups, and an empty list is
                // returned.
                if (count > 0)
                {
                    var recordReuslts = await conn.QueryAsync<PrintRecordDetail>(sbSql.ToString(), new { bventId, keyWords, certificateAttendeeIds = certificateAttendeeIds?.ToArray(), limitStartIndex, pageSize });

                    list = recordReuslts?.ToList();

                    //  加载参会人  检票点

                    List<Attendee> attendees = null;

                    // Only distinct, non-blank ids are collected, so the attendee lookup is one
                    // call with no repeats.
                    var attendeeIds = list.Where((x) => { return !string.IsNullOrWhiteSpace(x.AttendeeId); }).Select((x) => { return x.AttendeeId; })
                                           .Distinct()
                                           .ToList();

                    if (attendeeIds != null && attendeeIds.Any())
                    {
                        attendees = await _attendeeRepository.GetAttendeesByIdsAsync("", "", attendeeIds);
                    }
                    if (attendees != null)
                    {
                        foreach (var item in list)
                        {
                            if (!string.IsNullOrWhiteSpace(item.AttendeeId))
                            {
                                // Each record searches the fetched attendees linearly, and an id
                                // with no returned attendee leaves Attendee null.
                                item.Attendee = attendees.FirstOrDefault((x) => { return x.AttendeeId == item.AttendeeId; });
                            }
                        }
                    }

                    List<CheckinPoint> points = null;
                    var checkinPointIds = list.Where((x) => { return !string.IsNullOrWhiteSpace(x.CheckinPointId); })
                                          .Select((x) => { return x.CheckinPointId; })
                                          .Distinct()
                                          .ToList();

                    if (checkinPointIds != null && checkinPointIds.Any())
                    {
                        // Check-in points are requested for this event only. A null or empty
                        // result leaves points null, which skips the attach loop below.
                        var checkinPointResults = await _checkinPointRepository.GetCheckinPointsAsync(bventId, "", checkinPointIds);

                        if (checkinPointResults != null && checkinPointResults.Any())
                        {
                            points = checkinPointResults.ToList();
                        }
                    }
                    if (points != null)
                    {
                        foreach (var item in list)
                        {
                            if (!string.IsNullOrWhiteSpace(item.CheckinPointId))
                            {
                                // Matched on the point's Id, and a record whose point was not
                                // returned keeps a null CheckinPoint.
                                item.CheckinPoint = points.FirstOrDefault((x) => { return x.Id == item.CheckinPointId; });
                            }
                        }
                    }
                }
                // count is the overall total, while list holds at most pageSize rows.
                return new PaginatedItemsBody<PrintRecordDetail>(pageIndex, pageSize, count, list);
            }
        }


        /// <summary>
        /// Example: A (deleted, Id 1), B (Id 2, in the table), C (Id 3, not in the table) and D
        /// (blank Id) give delete [1], update [B] and insert [C, D]. The result is returned in that
        /// order: [A, B, C, D]. An empty input gives an empty list, and a null input throws
        /// ArgumentNullException from the first Where.
        /// </summary>
        public async Task<List<PrintRecordDetail>> BatchSavePrintRecordsAsync(List<PrintRecordDetail> aggregates)
        {
            var result = new List<PrintRecordDetail>();

            //批量先处理删除的数据
            var deleteIds = aggregates.Where((t) => { return t.IsDeleted; }).Select((t) => { return t.Id; }).ToList();

            //有删除 直接删除 完事
            if (deleteIds.Any())
            {
                // Deleted records are removed by Id and added to the result whether or not any row
                // matched.
                await BatchDeleteAsync(deleteIds);
                result.AddRange(aggregates.Where((t) => { return t.IsDeleted; }));
            }

            //排除删除的记录
            var updateAggregates = new List<PrintRecordDetail>();

            //处理新增和更新 剔除非主键
            var exitsIds = aggregates.Where((t) => {
                // Only non-deleted records with a non-blank Id can be updates, so blank-Id records
                // always fall through to the insert step.
                return !t.IsDeleted && !string.IsNullOrWhiteSpace(t.Id);
            }).Select((t) => { return t.Id; });

            if (exitsIds.Any())
            {
                //  处理id有值的情况 ID 有值的话  辨别是否数据在数据库中表中 如果有  则更新
                exitsIds = await BatchInQueryAsync(exitsIds.ToList());

                // The ids returned by BatchInQueryAsync replace the candidate list, and only those
                // ids are treated as existing rows.
                if (exitsIds != null && exitsIds.Any())
                {
                    // A record counts as an update if its Id is among the found ids, so several
                    // input records sharing one existing Id are all updated.
                    updateAggregates = aggregates.Where((t) => { return !t.IsDeleted && exitsIds.Any((x) => { return x == t.Id; }); }).ToList();
                    if (updateAggregates.Any())
                    {
                        await UpdateRangeAsync(updateAggregates);
                        result.AddRange(updateAggregates);
                    }
                }
            }

            // Inserts are the non-deleted records whose Id matches no update, which covers both
            // blank Ids and Ids not found in the table.
            var insertAggregates = aggregates.Where((t) => { return !t.IsDeleted && updateAggregates.All((x) => { return x.Id != t.Id; }); }).ToList();
            if (insertAggregates.Any())
            {
                // The returned count is not used; the inserted records themselves go into the
                // result.
                await BatchInsertRecords(insertAggregates);

                result.AddRange(insertAggregates);
            }
            return result;
        }

        /// <summary>
        /// Writes all records with one reusable parameterised command inside a transaction and
        /// commits after the last row. On any exception it rolls back, logs and rethrows. It
        /// returns records.Count, not the row count reported by SQLite.
        /// </summary>
        private async Task<int> BatchInsertRecords(List<PrintRecordDetail> records)
        {
            // The INSERT lists no columns, so these 35 placeholders must follow the table's column
            // order exactly. A new column needs a placeholder here, plus a parameter declaration
            // and a value assignment below.
            var valuesParam = "@AttendeeId,@AttendeeTypeId,@AttendeeOrganizationTypeId,@CertificateId,@CertificateType,@CertificateNo,@IsAutoReciveCertificate,@CheckinCode,@PreparationTime,@CertificatePreparationMethod,@PreparationAccount,@PreparationName,@CheckinPointId,@TemplateId,@PrintTaskId,@PrintTaskName,@PrintTaskDetailId,@DeviceId,@DeviceName,@Remark,@ActiveTime,@ActiveStatus,@HasCode,@CanActive,@NeedUpload,@UploadTime,@BventId,@Id,@LatestUpdatedDate,@LatestUpdatedUserId,@CreatedDate,@CreatedUserId,@TenantId,@TopOrgId,@IsDeleted";

            using (var conn = GetDbConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        var sw = Stopwatch.StartNew();
                        using (var cmd = (SQLiteCommand)conn.CreateCommand())
                        {
                            // Parameters are declared once, and only their values change per
                            // record. They are bound by name, so declaration order need not match
                            // placeholder order; CertificateType and CertificateId are declared in
                            // swapped order.
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeTypeId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeOrganizationTypeId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CertificateType", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CertificateId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CertificateNo", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@IsAutoReciveCertificate", DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinCode", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@PreparationTime", DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@CertificatePreparationMethod", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@PreparationAccount", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@PreparationName", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinPointId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@TemplateId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@PrintTaskId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@PrintTaskName", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@PrintTaskDetailId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@DeviceId", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@DeviceName", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Remark", DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@ActiveTime", DbType.DateTime));
                            // Boolean properties such as ActiveStatus, HasCode, CanActive,
                            // NeedUpload and IsDeleted are bound with DbType.Int32.
                            cmd.Parameters.Add(new SQLiteParameter("@ActiveStatus", DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@HasCode", DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@CanActive", DbType.Int32));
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

                            // Every parameter value is overwritten before each execution, so no
                            // value carries over from the previous record.
                            foreach (var item in records)
                            {
                                cmd.Parameters["@AttendeeId"].Value = item.AttendeeId;
                                cmd.Parameters["@AttendeeTypeId"].Value = item.AttendeeTypeId;
                                cmd.Parameters["@AttendeeOrganizationTypeId"].Value = item.AttendeeOrganizationTypeId;
                                cmd.Parameters["@CertificateType"].Value = item.CertificateType;
                                cmd.Parameters["@CertificateId"].Value = item.CertificateId;
                                cmd.Parameters["@CertificateNo"].Value = item.CertificateNo;
                                cmd.Parameters["@IsAutoReciveCertificate"].Value = item.IsAutoReciveCertificate;
                                cmd.Parameters["@CheckinCode"].Value = item.CheckinCode;
                                cmd.Parameters["@PreparationTime"].Value = item.PreparationTime;
                                cmd.Parameters["@CertificatePreparationMethod"].Value = item.CertificatePreparationMethod;
                                cmd.Parameters["@PreparationAccount"].Value = item.PreparationAccount;
                                cmd.Parameters["@PreparationName"].Value = item.PreparationName;
                                cmd.Parameters["@CheckinPointId"].Value = item.CheckinPointId;
                                cmd.Parameters["@TemplateId"].Value = item.TemplateId;
                                cmd.Parameters["@PrintTaskId"].Value = item.PrintTaskId;
                                cmd.Parameters["@PrintTaskName"].Value = item.PrintTaskName;
                                cmd.Parameters["@PrintTaskDetailId"].Value = item.PrintTaskDetailId;
                                cmd.Parameters["@DeviceId"].Value = item.DeviceId;
                                cmd.Parameters["@DeviceName"].Value = item.DeviceName;
                                cmd.Parameters["@Remark"].Value = item.Remark;
                                cmd.Parameters["@ActiveTime"].Value = item.ActiveTime;
                                cmd.Parameters["@ActiveStatus"].Value = item.ActiveStatus;
                                cmd.Parameters["@HasCode"].Value = item.HasCode;
                                cmd.Parameters["@CanActive"].Value = item.CanActive;
                                cmd.Parameters["@NeedUpload"].Value = item.NeedUpload;
                                cmd.Parameters["@UploadTime"].Value = item.UploadTime;
                                cmd.Parameters["@BventId"].Value = item.BventId;
                                cmd.Parameters["@Id"].Value = item.Id;
                                cmd.Parameters["@LatestUpdatedDate"].Value = item.LatestUpdatedDate;
                                cmd.Parameters["@LatestUpdatedUserId"].Value = item.LatestUpdatedUserId;
                                cmd.Parameters["@CreatedDate"].Value = item.CreatedDate;
                                cmd.Parameters["@CreatedUserId"].Value = item.CreatedUserId;
                                cmd.Parameters["@TenantId"].Value = item.TenantId;
                                cmd.Parameters["@TopOrgId"].Value = item.TopOrgId;
                                cmd.Parameters["@IsDeleted"].Value = item.IsDeleted;

                                cmd.CommandText = $"INSERT INTO {GetTableName()}  VALUES ({valuesParam})";
                                await cmd.ExecuteNonQueryAsync();
                            }


                        }
                        // The stopwatch stops after the commit, so the logged duration includes
                        // it.
                        trans.Commit();
                        sw.Stop();
                        // Logs the record count and the elapsed milliseconds.
                        Logger.Info($"新版本批量保存打印记录{records.Count}耗时：{sw.ElapsedMilliseconds}");
                    }
                    catch (Exception ex)
                    {
                        // Rolling back discards the rows already inserted in this batch, and
                        // rethrowing lets BatchSavePrintRecordsAsync fail with the original
                        // exception.
                        trans.Rollback();
                        Logger.Error(ex); ;
                        throw;
                    }
                }
            }
            return records.Count;
        }

        /// <summary>
        /// Counts distinct attendees per AttendeeTypeId among 'Badge' prints. Example: within type
        /// T, three badge rows for one attendee and one row for another give PrintedCount 2.
        /// </summary>
        public async Task<List<AttendeeTypeStatistics>> QueryStatisticsWithAttendeeTypeAsync(string bventId, DateTime timeFrom, DateTime timeTo)
        {
            // Both bounds are exclusive, so a record created exactly at timeFrom or timeTo is left
            // out.
            string timeRangeClause = $"AND CreatedDate > @timeFrom AND CreatedDate < @timeTo  ";
            // Dapper maps result columns to properties by name, so the aliases TypeId and
            // PrintedCount must match AttendeeTypeStatistics' members.
            var querySql = $@"SELECT AttendeeTypeId AS TypeId, COUNT(DISTINCT(AttendeeId)) As PrintedCount
                         FROM
                            {GetTableName()} WHERE  BventId=@bventId AND CertificateType = 'Badge' 
                            {timeRangeClause}
                         GROUP BY  AttendeeTypeId";

            using (var conn = GetDbConnection(typeof(PrintRecordDetail)))
            {
                var results = await conn.QueryAsync<AttendeeTypeStatistics>(querySql, new { bventId = bventId, timeFrom = timeFrom, timeTo = timeTo });

                // No matching rows gives an empty list; null is returned only if the query result
                // itself is null.
                if (results != null)
                {
                    return results.ToList();
                }
            }
            return null;
        }
        /// <summary>
        /// Same counting as the badge statistics, but for rows whose CertificateType is the
        /// exhibitor certificate code, grouped by AttendeeOrganizationTypeId.
        /// </summary>
        public async Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsOfPrintedAsync(string bventId, DateTime timeFrom, DateTime timeTo)
        {
            // Both bounds are exclusive, as in the badge query.
            string timeRangeClause = $"AND CreatedDate > @timeFrom AND CreatedDate < @timeTo  ";
            var querySql = $@"SELECT AttendeeOrganizationTypeId AS TypeId, COUNT(DISTINCT(AttendeeId)) As PrintedCount
                         FROM
                            {GetTableName()} WHERE  BventId=@bventId AND CertificateType = '{CertificateType.ExhibitorCertificate.Code}' 
                            {timeRangeClause}
                         GROUP BY  AttendeeOrganizationTypeId";

            using (var conn = GetDbConnection(typeof(PrintRecordDetail)))
            {
                // Column aliases map onto ExhibitorTypeStatistics by name, in the same way as the
                // badge query.
                var results = await conn.QueryAsync<ExhibitorTypeStatistics>(querySql, new { bventId = bventId, timeFrom = timeFrom, timeTo = timeTo });

                if (results != null)
                {
                    return results.ToList();
                }
            }
            return null;
        }
    }
}
