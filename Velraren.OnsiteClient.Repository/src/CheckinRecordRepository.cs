/*
 * Stores, searches and counts check-in records in an SQLite table through Dapper. Table names come
 * from DbConnectionFactory.GetTableName<CheckinRecord>() or the inherited GetTableName(), and a
 * few queries name the CheckinRecord table literally. SearchCheckinRecordAsync builds one WHERE
 * clause from the query's conditions and from ids looked up through the check-in point, attendee
 * and exhibitor repositories. It reuses that clause for a paged select and a total count, then
 * adds attendee, exhibitor, point and first check-in data to the page.
 * BatchSaveCheckinRecordsAsync splits incoming records into deletions, updates of stored ids and
 * inserts, and runs the inserts through one reused SQLite command inside a transaction. The other
 * methods return counts or per-group statistics filtered by event id, point type, AttendeeRole,
 * direction and optional time bounds.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Data.SQLite;
using TimeSpan = System.TimeSpan;


namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// GetDbConnection, GetTableName, ExecuteScalarAsync, QueryAsync, BatchDeleteAsync,
    /// BatchInQueryAsync and UpdateRangeAsync are called without a receiver and are not declared
    /// here, so they come from the base class chain.
    /// </summary>
    public class CheckinRecordRepository : BaseSupportUploadRepository<CheckinRecord, DeliveryRecord>, ICheckinRecordRepository
    {
        /// <summary>
        /// The three injected repositories turn event ids, point types and keywords into lists of
        /// point, attendee and organization ids. Those lists narrow the record queries and fill in
        /// the search results.
        /// </summary>
        private readonly IAttendeeRepository _attendeeRepository;
        private readonly IExhibitorRepository _exhibitorRepository;
        private readonly ICheckinPointRepository _checkinPointRepository;


        /// <summary>
        /// 签到记录服务类
        /// </summary>
        /// <param name="checkinPointRepository"></param>
        /// <param name="attendeeRepository"></param>
        /// <param name="exhibitorRepository"></param>
        public CheckinRecordRepository(IAttendeeRepository attendeeRepository
            , IExhibitorRepository exhibitorRepository
            , ICheckinPointRepository checkinPointRepository)
        {
            _attendeeRepository = attendeeRepository;
            _checkinPointRepository = checkinPointRepository;
            _exhibitorRepository = exhibitorRepository;
        }

        //清除某签到点的参会者签到记录
        public async Task<bool> ClearAttendeeCheckinRecordsAsync(string attendeeId, string checkinPointId)
        {
            // The connection is disposed when the block ends, whether the delete succeeds or
            // throws.
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = "delete from " + tableName + $" where AttendeeId = @attendeeId and CheckinPointId = @checkinPointId ";
                // The delete goes through ExecuteScalarAsync and its scalar result is discarded.
                // The method returns true whether zero or many rows matched, and a database error
                // surfaces as an exception instead of false.
                await conn.ExecuteScalarAsync<int>(sql, new { attendeeId, checkinPointId });

                return true;
            }
        }

        /// <summary>
        /// Removes every record of one organization at one check-in point, keyed on OrganizationId
        /// instead of AttendeeId. Like the attendee variant, it returns true even when no row
        /// matched.
        /// </summary>
        public async Task<bool> ClearOrganizationCheckinRecordsAsync(string organizationId, string checkinPointId)
        {
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = "delete from " + tableName + $" where OrganizationId = @organizationId and CheckinPointId = @checkinPointId ";
                await conn.ExecuteScalarAsync<int>(sql, new { organizationId, checkinPointId });

                return true;
            }
        }

        /// <summary>
        /// 获取某参会者签到总数
        /// </summary>
        /// <param name="checkinPointId">签到区域ID</param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<int> GetAttendeeCheckinTimesAsync(string bventId, string attendeeId, string checkinPointId = "", string direction = "")
        {
            // Builds the count query step by step: the attendee filter is fixed, and the event,
            // point and direction filters are appended only when their argument is non-blank.
            var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
            // Example: bventId "", checkinPointId "" and direction "In" leave only " and Direction
            // = @direction" appended. The result then counts that attendee's "In" records across
            // all events and points.
            var sql = "select count(1) from " + tableName + $" where AttendeeId = @attendeeId ";
            if (!bventId.IsNullOrWhiteSpace())
            {
                sql += " and bventId = @bventId ";
            }
            if (!checkinPointId.IsNullOrWhiteSpace())
            {
                sql += " and CheckinPointId = @checkinPointId";
            }
            if (!direction.IsNullOrWhiteSpace())
            {
                sql += " and Direction = @direction";
            }

            // All four values go in one anonymous parameter object whatever the SQL mentions. Only
            // the placeholders that were appended take part in the filter.
            var result = await ExecuteScalarAsync<int>(sql, new { bventId, attendeeId, checkinPointId, direction });

            return result;
        }

        /// <summary>
        /// Counts an attendee's records within one event at check-in points of type "Register". It
        /// asks the point repository for page 1 with page size int.MaxValue, so every register
        /// point comes back in a single page.
        /// </summary>
        public async Task<int> GetAttendeeRegisterCheckinTimesAsync(string bventId, string attendeeId)
        {
            var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
            string sql = "select count(1) from " + tableName + $" where AttendeeId = @attendeeId and bventId = @bventId ";
            var registerCheckinPointIds = new List<string>();
            // A null page result or a null or empty List leaves registerCheckinPointIds empty,
            // which leads to the early return below.
            var pointList = await _checkinPointRepository.GetPaginatedCheckinPointsAsync(1, int.MaxValue, bventId, "Register");
            if (pointList != null && pointList.List != null && pointList.List.Count > 0)
            {
                registerCheckinPointIds = pointList.List.Select(x => x.Id).ToList();
            }

            // With no register points the count is 0 and no record query runs. An IN over an empty
            // list would be pointless anyway.
            if (registerCheckinPointIds == null || registerCheckinPointIds.Count <= 0)
            {
                return 0;
            }

            // Dapper expands "In @registerCheckinPointIds" into one parameter per list element.
            // Three register points become three placeholders.
            sql += " and CheckinPointId In @registerCheckinPointIds";

            var result = await ExecuteScalarAsync<int>(sql, new { bventId, attendeeId, registerCheckinPointIds });

            return result;
        }

        /// <summary>
        /// 条件分页查询
        /// </summary>
        /// <param name="query">查询条件</param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public async Task<PaginatedItemsBody<CheckinRecordQueryResult>> SearchCheckinRecordAsync(int pageNo, int pageSize, string mainBventId, CheckinRecordQuery query)
        {
            #region old impl

            // A null query returns null rather than an empty page. So does an unmatched RecordType
            // below, so callers must handle a null body as well as an empty one.
            if (query == null)
            {
                return null;
            }

            var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
            // The select and the WHERE clause are kept in separate builders because sbWhere is
            // reused unchanged for the count query after the page is read. Every condition
            // appended to it must use parameters that both queries supply.
            StringBuilder sbSql = new StringBuilder("SELECT * FROM " + tableName + " ");
            StringBuilder sbWhere = new StringBuilder($" WHERE BventId=@mainBventId ");
            // pointsForSearch serves two purposes. It restricts records to those point ids and
            // supplies point names and BindBventId when the results are built.
            List<CheckinPoint> pointsForSearch;
            if (!string.IsNullOrWhiteSpace(query.RecordType))
            {
                pointsForSearch = await _checkinPointRepository.GetCheckinPointsAsync(mainBventId, query.RecordType);
                // With a RecordType set but no points of that type in the event, the search ends
                // with null before any record query.
                if (pointsForSearch == null || pointsForSearch.Count <= 0)
                {
                    return null;
                }
            }
            else
            {
                // Without a RecordType, all points of the event are candidates. If the event has
                // none, no point filter is added later.
                pointsForSearch = await _checkinPointRepository.GetCheckinPointsAsync(mainBventId);
            }

            // These locals stay null until their filter is used. They go into the Dapper parameter
            // objects with ?.ToArray(), so unused filters pass null values the SQL never
            // references.
            IEnumerable<string> attendeeIds = null;
            List<string> exhibitorIds = null;
            List<string> pointIds = null;
            string attendeeTypeId = null;
            string direction = null;

            if (query.Condition != null)
            {
                // Condition is optional; when it is null, no time, type or direction filters
                // apply.
                if (query.Condition.CheckinTimeFrom != null)
                {
                    // The bounds are written into the SQL as text in yyyy-MM-dd HH:mm:ss form
                    // inside SQLite's datetime(), and both comparisons are inclusive. A From of 2
                    // March 08:00 keeps a record stamped exactly at 08:00:00.
                    sbWhere.Append(" And CheckinTime >= datetime('" + query.Condition.CheckinTimeFrom.Value.ToString("yyyy-MM-dd HH:mm:ss") + "')");
                }
                if (query.Condition.CheckinTimeTo != null)
                {
                    sbWhere.Append(" And CheckinTime <= datetime('" + query.Condition.CheckinTimeTo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "')");
                }
                if (!string.IsNullOrWhiteSpace(query.Condition.AttendeeTypeId))
                {
                    attendeeTypeId = query.Condition.AttendeeTypeId;
                    sbWhere.Append(" And AttendeeTypeId = @attendeeTypeId");
                }
                if (!string.IsNullOrWhiteSpace(query.Condition.Direction))
                {
                    direction = query.Condition.Direction;
                    sbWhere.Append(" And Direction = @direction");
                }
            }

            // A checkpoint search replaces pointsForSearch with the points whose ids are in
            // Condition.CheckInPointIds, discarding any RecordType-based list. It reads
            // query.Condition without a null check, so the flag implies a Condition is present.
            if (query.NeedSearchCheckPoint)
            {
                // If none of the requested point ids exist in the event, an empty page with
                // TotalCount 0 comes back.
                var points = await _checkinPointRepository.GetCheckinPointsAsync(mainBventId,null,query.Condition.CheckInPointIds);
                if (!points.IsEmpty())
                {
                    pointsForSearch = points.ToList();
                }
                else
                {
                    //查不到签到点，返回0条记录
                    return new PaginatedItemsBody<CheckinRecordQueryResult>(pageNo, pageSize, 0, new List<CheckinRecordQueryResult>());
                }
            }
            // GetAttendeesByKeywordsAsync reports three outcomes through TotalCount: a positive
            // count with ids, 0 for no match, and -1 for 500 or more matches.
            if (query.NeedSearchAttendee)
            {
                var attendeesPaged = await GetAttendeesByKeywordsAsync(mainBventId, query.KeyWords).ConfigureAwait(false);
                if (attendeesPaged != null)
                {
                    // Only the positive case adds an AttendeeId filter. Example: 620 matches give
                    // TotalCount -1, so neither branch runs and the search continues without
                    // narrowing by attendee.
                    if (attendeesPaged.TotalCount > 0)
                    {
                        attendeeIds = attendeesPaged.List?.ToList();
                        sbWhere.Append(" And AttendeeId IN @attendeeIds");
                    }
                    else if (attendeesPaged.TotalCount == 0)
                    {
                        //查不到结果，返回0条记录
                        return new PaginatedItemsBody<CheckinRecordQueryResult>(pageNo, pageSize, 0, new List<CheckinRecordQueryResult>());
                    }

                }
            }
            // An exhibitor keyword search adds an OrganizationId filter. If attendee and exhibitor
            // searches are both requested, the two IN filters are ANDed on the same records.
            if (query.NeedSearchExhibitor)
            {
                exhibitorIds = await _exhibitorRepository.GetExhibitorIdsByKeywordsAsync(mainBventId, query.KeyWords);
                // A null or empty id list from the exhibitor repository means no organization
                // matched, so an empty page is returned.
                if (exhibitorIds != null && exhibitorIds.Any())
                {
                    sbWhere.Append(" And OrganizationId IN @exhibitorIds");
                }
                else
                {
                    //查不到结果，返回0条记录
                    return new PaginatedItemsBody<CheckinRecordQueryResult>(pageNo, pageSize, 0, new List<CheckinRecordQueryResult>());
                }
            }
            // The point filter is applied last and uses whichever point list survived the steps
            // above.
            if (pointsForSearch != null && pointsForSearch.Any())
            {
                pointIds = pointsForSearch.Select(x => x.Id).ToList();
                sbWhere.Append(" And CheckInPointId IN @pointIds");
            }

            sbSql.Append(sbWhere);
            sbSql.Append(" order by CheckinTime desc ");
            // SQLite reads "limit a, b" as offset a and row count b, so limitEndIndex carries the
            // page size, not an end position.
            sbSql.Append(" limit @limitStartIndex, @limitEndIndex");

            // Example: pageNo 3 and pageSize 20 give offset 40 and count 20, returning the 41st to
            // 60th newest records by CheckinTime.
            var limitStartIndex = (pageNo - 1) * pageSize;
            var limitEndIndex = pageSize;
            using (var conn = GetDbConnection())
            {
                // One stopwatch times the page query and, after Restart, the result building
                // separately. Both durations are logged in milliseconds.
                Stopwatch sw = new Stopwatch();
                sw.Start();
                var currentRecords = await conn.QueryAsync<CheckinRecord>(sbSql.ToString(), new { mainBventId, limitStartIndex, limitEndIndex, pointIds = pointIds?.ToArray(), attendeeIds = attendeeIds?.ToArray(), exhibitorIds = exhibitorIds?.ToArray(), attendeeTypeId, direction });
                sw.Stop();
                Logger.Info($"查询签到记录耗时：{sw.ElapsedMilliseconds}");
                sw.Restart();
                // The enrichment and the total count run only when the page has rows.
                if (!currentRecords.IsEmpty())
                {
                    // The surviving pointsForSearch is passed on, so point names can be found
                    // without another point lookup whenever a list exists.
                    var queryResults = await BuildRecordQueryResultByCheckinRecords(conn, mainBventId, currentRecords.ToList(), query.IsMaster, pointsForSearch);
                    sw.Stop();
                    Logger.Info($"组装参会人信息耗时：{sw.ElapsedMilliseconds}");
                    // The count reuses sbWhere without the order and limit clauses, so TotalCount
                    // covers all matching records across pages. Its parameter object matches the
                    // page query's, minus the two limit values.
                    var countSql = $"SELECT COUNT(1) FROM {tableName} {sbWhere} ";
                    var totalCount = await conn.ExecuteScalarAsync<int>(countSql, new { mainBventId, pointIds = pointIds?.ToArray(), attendeeIds = attendeeIds?.ToArray(), exhibitorIds = exhibitorIds?.ToArray(), attendeeTypeId, direction });
                    return new PaginatedItemsBody<CheckinRecordQueryResult>(pageNo, pageSize, totalCount, queryResults);
                }
            }

            // An empty page also reports TotalCount 0 when the page lies beyond the data. Example:
            // 30 matches, pageSize 20, pageNo 3 gives offset 40, no rows, and a total of 0.
            return new PaginatedItemsBody<CheckinRecordQueryResult>(pageNo, pageSize, 0, new List<CheckinRecordQueryResult>());

            #endregion
        }

        #region Datav statistics

        /// <summary>
        /// Counts distinct attendees with at least one record at the event's "Access" points. If
        /// the event has no such points, 0 is returned without a record query.
        /// </summary>
        public async Task<int> GetBventAttendCountAsync(string bventId)
        {
            var attendPoints = await _checkinPointRepository.GetCheckinPointsAsync(bventId, "Access");
            if (attendPoints != null && attendPoints.Any())
            {
                var checkPointIds = attendPoints.Select(x => x.Id).ToList();
                var bwhere = " WHERE BventId=@bventId  And CheckinPointId IN @pointIds ";
                using (var conn = GetDbConnection())
                {
                    var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                    var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + bwhere + " ";
                    var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, pointIds = checkPointIds?.ToArray() });

                    return result;
                }
            }

            return 0;

        }

        /// <summary>
        /// Counts distinct OrganizationId values recorded at the event's "Organization" points.
        /// Rows with a null OrganizationId are not counted by COUNT(DISTINCT).
        /// </summary>
        public async Task<int> GetBventOrganizationCountAsync(string bventId)
        {
            var attendPoints = await _checkinPointRepository.GetCheckinPointsAsync(bventId, "Organization");
            if (attendPoints != null && attendPoints.Any())
            {
                var checkPointIds = attendPoints.Select(x => x.Id).ToList();
                var bwhere = " WHERE BventId=@bventId  And CheckinPointId IN @pointIds";
                using (var conn = GetDbConnection())
                {
                    var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                    var sql = $"SELECT  COUNT(DISTINCT(OrganizationId)) FROM " + tableName + " " + bwhere + " ";
                    var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, pointIds = checkPointIds?.ToArray() });

                    return result;
                }
            }

            return 0;


        }

        /// <summary>
        /// Counts distinct attendees across every check-in point the point repository returns for
        /// the event, whatever the type. Records at points not in that list are left out.
        /// </summary>
        public async Task<int> GetBventCheckinCountAsync(string bventId)
        {
            var attendPoints = await _checkinPointRepository.GetCheckinPointsAsync(bventId);
            if (attendPoints != null && attendPoints.Any())
            {
                var checkPointIds = attendPoints.Select(x => x.Id).ToList();
                var bwhere = " WHERE BventId=@bventId  And CheckinPointId IN @pointIds ";
                using (var conn = GetDbConnection())
                {
                    var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                    var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + bwhere + " ";
                    var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, pointIds = checkPointIds?.ToArray() });

                    return result;
                }
            }

            return 0;
        }

        #endregion



        /// <summary>
        /// Turns a page of raw records into result rows. It loads all referenced attendees and
        /// exhibitors in one repository call each, then matches them to records in memory. The
        /// attendee's earliest check-in time is queried per record on the caller's open connection.
        /// </summary>
        private async Task<List<CheckinRecordQueryResult>> BuildRecordQueryResultByCheckinRecords(IDbConnection conn, string mainBventId, List<CheckinRecord> checkinRecords, bool isMsater, List<CheckinPoint> pointsForSearch = null)
        {
            var result = new List<CheckinRecordQueryResult>();
            if (checkinRecords.IsEmpty())
            {
                return result;
            }

            // Without a point list from the caller, the points are fetched by the distinct point
            // ids on the records themselves.
            if (pointsForSearch.IsEmpty())
            {
                var pids = checkinRecords.Select(x => x.CheckinPointId).Distinct().ToList();
                var points = await _checkinPointRepository.GetCheckinPointsAsync(mainBventId, null, pids);
                // If none of those points are found, an empty list is returned even though records
                // exist. The search then reports a non-zero total with no items.
                if (points.IsEmpty())
                {
                    return result;
                }

                pointsForSearch = points.ToList();
            }

            List<Attendee> attendees = null;
            List<Exhibitor> exhibitors = null;

            // Blank AttendeeIds are skipped and duplicates removed, so ten records from two
            // attendees need only one lookup for two ids.
            var attendeeIdsList = checkinRecords.Where(x => !string.IsNullOrWhiteSpace(x.AttendeeId)).Select(x => x.AttendeeId).Distinct().ToList();
            if (attendeeIdsList != null && attendeeIdsList.Any())
            {
                attendees = await _attendeeRepository.GetAttendeesByIdsAsync(mainBventId, "", attendeeIdsList);
            }

            // Organization ids are treated the same way. Exhibitors stay null when no record
            // carries an OrganizationId.
            var organzaitionIdList = checkinRecords.Where(x => !string.IsNullOrWhiteSpace(x.OrganizationId)).Select(x => x.OrganizationId).Distinct().ToList();
            if (organzaitionIdList != null && organzaitionIdList.Any())
            {
                exhibitors = await _exhibitorRepository.GetExhibitorssByIdsAsync(mainBventId, organzaitionIdList);
            }

            foreach (var record in checkinRecords)
            {
                Attendee attendee = null;

                if (attendees != null)
                {
                    // Each record scans the loaded lists linearly. That costs page size times list
                    // size, which stays small for one page.
                    attendee = attendees.FirstOrDefault(p => p.AttendeeId == record.AttendeeId);
                }

                Exhibitor exhibitor = null;

                if (exhibitors != null)
                {
                    exhibitor = exhibitors.FirstOrDefault(p => p.Id == record.OrganizationId);
                }

                // firstCheckinTime stays DateTime.MinValue for records whose attendee was not
                // found, including records with a blank AttendeeId.
                DateTime firstCheckinTime = DateTime.MinValue;
                if (attendee != null)
                {
                    // The earliest time is taken over the whole table by attendee id alone, not
                    // limited to the event or the points being searched. It runs synchronously
                    // once per record, so five records from one attendee query five times.
                    string sql = "select Min(CheckinTime) from CheckinRecord where AttendeeId = @attendeeId";
                    firstCheckinTime = conn.QueryFirstOrDefault<DateTime>(sql, new { attendeeId = record.AttendeeId });
                    // The time is written onto the shared Attendee object, so every result row for
                    // that attendee carries it. It is then read back into firstCheckinTime when it
                    // has a value.
                    attendee.CheckinTime = firstCheckinTime;

                    if (attendee != null && attendee.CheckinTime != null)
                    {
                        firstCheckinTime = attendee.CheckinTime.Value;
                    }

                }

                // A record whose point is missing from pointsForSearch gets a null point, which
                // leaves BindBventId and CheckInPointName null.
                var point = pointsForSearch.Find(x => x.Id == record.CheckinPointId);

                // CurrentCheckinTime is this record's own time, while FirstCheckinTime is the
                // attendee's earliest across the table. Direction is replaced by its display
                // label.
                var queryResult = new CheckinRecordQueryResult
                {
                    Attendee = attendee,
                    BindBventId= point?.BindBventId,
                    AttendeeId = record.AttendeeId,
                    Exhibitor = exhibitor,
                    OrganizationId = record.OrganizationId,
                    CheckinName = record.CheckinName,
                    CheckinPhone = record.CheckinPhone,
                    ClerkCompany = record.ClerkCompany,
                    ClerkMobile = record.ClerkMobile,
                    ClerkName = record.ClerkName,
                    CurrentCheckinTime = record.CheckinTime,
                    CheckInPointId = record.CheckinPointId,
                    CheckInPointName = point?.Name,
                    FromType = record.FromType,
                    DeviceName = record.DeviceName,
                    DeviceId = record.DeviceId,
                    InputType = record.InputType,
                    InputCode = record.InputCode,
                    Direction = GetDirectionText(record.Direction),
                    Temperature = record.Temperature,
                    HealthyCode = record.HealthyCode,
                    NucleicAcidInfo = record.NucleicAcidInfo,
                    Vaccine = record.Vaccine,
                    FirstCheckinTime = firstCheckinTime,
                    Tag = record.Tag
                };

                result.Add(queryResult);
            }

            return result;
        }

        /// <summary>
        /// Matches "In" and "Out" exactly and case-sensitively to their display labels. Any other
        /// value, including null or "in", gets the fallback label.
        /// </summary>
        private string GetDirectionText(string direction)
        {
            switch (direction)
            {
                case "In":
                    return "签入";
                case "Out":
                    return "签出";
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// Wraps the attendee keyword lookup in a page body whose TotalCount carries the outcome;
        /// SearchCheckinRecordAsync branches on it. A null or empty lookup gives TotalCount 0 with
        /// an empty list.
        /// </summary>
        public async Task<PaginatedItemsBody<string>> GetAttendeesByKeywordsAsync(string bventId, string keyWords)
        {
            var attendeeIds = await _attendeeRepository.GetAttendeeIdsByKeywordsAsync(bventId, keyWords);
            if (attendeeIds.IsEmpty())
            {
                return new PaginatedItemsBody<string>(1, 1, 0, new List<string>());
            }

            if (attendeeIds.Count <= 0)
            {
                return new PaginatedItemsBody<string>(1, 1, 0, new List<string>());
            }

            // Fewer than 500 ids come back whole as a single page sized to the count. Example: 499
            // ids give page size 499 and TotalCount 499.
            if (attendeeIds.Count < 500)
            {
                return new PaginatedItemsBody<string>(1, attendeeIds.Count, attendeeIds.Count, attendeeIds);
            }

            // At 500 or more ids, TotalCount is -1 and the list is empty, so the caller cannot
            // filter by them.
            return new PaginatedItemsBody<string>(1, 1, -1, new List<string>());
        }

        /// <summary>
        /// 获取以签到点方式签到的参会人的首次签到记录
        /// </summary>
        /// <param name="checkinPointId"></param>
        /// <returns></returns>
        public async Task<List<CheckinRecord>> GetSignedAttendeesAsync(string checkinPointId)
        {
            // Groups records at one point by attendeeId and keeps the minimum CheckinTime. Under
            // SQLite's rule for a lone min() aggregate, the bare attendeeTypeId comes from the row
            // that holds the minimum. Records without an attendeeId fall into one NULL group.
            string sql = "select attendeeId,attendeeTypeId, min(CheckinTime) CheckinTime from " + GetTableName() + " where CheckinPointId = @checkinPointId  group by attendeeId";
            var result = await QueryAsync<CheckinRecord>(sql, new { checkinPointId });
            return result?.ToList();
        }

        /// <summary>
        /// 获取以签到点方式签到的参会人的最新一次签到记录
        /// </summary>
        /// <param name="checkinPointId"></param>
        /// <returns></returns>
        public async Task<List<CheckinRecord>> GetSignedAttendeesWithLatestCheckinTimeAsync(string checkinPointId)
        {
            // Keeps each attendee's latest CheckinTime at the point. SQLite takes the bare
            // Direction from the row that holds the maximum, so it is the direction of that latest
            // record.
            string sql = "select attendeeId, max(CheckinTime) CheckinTime, Direction from " + GetTableName() + " where CheckinPointId = @checkinPointId  group by attendeeId";
            var result = await QueryAsync<CheckinRecord>(sql, new { checkinPointId });
            return result?.ToList();
        }

        public async Task<int> GetAllSignedCountAsync(string checkinPointId)
        {
            // Counts records, not distinct attendees, at one point: an attendee checked in three
            // times adds 3. COUNT(attendeeId) skips null ids. Rows whose AttendeeRole is NULL drop
            // out too, because "<> 32" is not true for NULL.
            string sql = "select COUNT(attendeeId) from CheckinRecord where CheckinPointId = @checkinPointId AND  AttendeeRole <> 32";
            using (var conn = GetDbConnection())
            {
                return await conn.ExecuteScalarAsync<int>(sql, new { checkinPointId });
            }
        }

        public async Task<int> GetAllOrganizationSignedCountAsync(string checkinPointId)
        {
            // Counts distinct non-null OrganizationIds recorded at one point, against the literal
            // CheckinRecord table.
            var sql = "select Count(distinct(OrganizationId)) from CheckinRecord where CheckinPointId = @checkinPointId";
            using (var conn = GetDbConnection())
            {
                return await conn.ExecuteScalarAsync<int>(sql, new { checkinPointId });
            }
        }

        public async Task<List<string>> GetAllSignedAttendeeIds(string checkinPointId)
        {
            // DISTINCT keeps NULL as a value, so if any record at the point lacks an attendeeId,
            // the list contains one null entry.
            var sql = "select distinct(attendeeId) from CheckinRecord where CheckinPointId = @checkinPointId ";
            using (var conn = GetDbConnection())
            {
                var result = await conn.QueryAsync<string>(sql, new { checkinPointId });
                return result?.ToList();
            }
        }

        /// <summary>
        /// Returns all of an attendee's records, narrowed by direction and point only when those
        /// arguments are non-blank. No ordering is applied.
        /// </summary>
        public async Task<List<CheckinRecord>> GetCheckinRecordByAttendeeIdAsync(string attendeeId, string direction, string checkinPointId)
        {
            string sql = "select * from " + GetTableName() + $" where attendeeid=@attendeeid ";
            if (!direction.IsNullOrWhiteSpace())
            {
                sql += " and direction =@direction";
            }
            if (!checkinPointId.IsNullOrWhiteSpace())
            {
                sql += " and checkinPointId =@checkinPointId";
            }
            using (var conn = GetDbConnection())
            {
                var result = await conn.QueryAsync<CheckinRecord>(sql, new { attendeeId, direction, checkinPointId });
                return result?.ToList();
            }
        }


        /// <summary>
        /// Finds each attendee's earliest CheckinTime in chunks of 500 ids, which keeps each
        /// expanded IN list to at most 500 parameters. Attendees without records get no entry, and
        /// a null or empty input returns an empty list.
        /// </summary>
        public async Task<List<AttendeeCheckinTime>> GetAttendeeCheckinTimeAsync(List<string> attendeeIds)
        {
            var result = new List<AttendeeCheckinTime>();
            if (attendeeIds.IsEmpty())
            {
                return result;
            }

            string sql = "select Min(CheckinTime) CheckinTime,AttendeeId from " + GetTableName() + " where AttendeeId in @ids group by AttendeeId";

            var total = attendeeIds.Count;
            var pageSize = 500;

            // Example: 1234 ids give fullPageCount 2 with remainder 234, so totalPage is 3 and the
            // chunks hold 500, 500 and 234 ids.
            var fullPageCount = total / pageSize;
            int totalPage = total % pageSize > 0 ? (fullPageCount + 1) : fullPageCount;

            using (var conn = GetDbConnection())
            {
                // All chunks share one connection, and each query's rows are appended in chunk
                // order.
                for (var pageNo = 1; pageNo <= totalPage; pageNo++)
                {
                    var ids = attendeeIds.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
                    var checkinTimes = await conn.QueryAsync<AttendeeCheckinTime>(sql, new { ids });
                    if (!checkinTimes.IsEmpty())
                    {
                        result.AddRange(checkinTimes);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 批量批量保存签到记录
        /// </summary>
        /// <param name="aggregates"></param>
        /// <returns></returns>
        public async Task<List<CheckinRecord>> BatchSaveCheckinRecordsAsync(List<CheckinRecord> aggregates)
        {
            Logger.Info($"新版本批量保存签到记录开始：总计：{aggregates.Count}");
            var result = new List<CheckinRecord>();

            // Records flagged IsDeleted == true are removed by id first. A null IsDeleted counts
            // as not deleted here and in the later filters.
            var deleteIds = aggregates.Where(t => t.IsDeleted == true).Select(t => t.Id).ToList();
            if (deleteIds.Any())
            {
                Logger.Info($"新版本批量保存签到记录，有删除的记录？{deleteIds.Count}");
                await BatchDeleteAsync(deleteIds);
            }

            var updateAggregates = new List<CheckinRecord>();
            // Update candidates are non-deleted records with a non-blank Id. BatchInQueryAsync
            // then reports which of those ids are already stored.
            var updateIds = aggregates.Where(t => t.IsDeleted != true && !string.IsNullOrWhiteSpace(t.Id)).Select(t => t.Id);
            if (updateIds.Any())
            {
                var exitsIds = await BatchInQueryAsync(updateIds.ToList());
                if (exitsIds != null && exitsIds.Any())
                {
                    Logger.Info($"新版本批量保存签到记录，有存在的记录？{exitsIds.Count}");
                    // Only records whose Id came back from that lookup are updated. The match
                    // scans exitsIds for every record.
                    updateAggregates = aggregates.Where(t => (t.IsDeleted != true && exitsIds.Any(x => x == t.Id))).ToList();
                    if (updateAggregates.Any())
                    {
                        await UpdateRangeAsync(updateAggregates);
                    }
                }
            }

            // Everything neither deleted nor updated is inserted, including records with a blank
            // Id and records whose Id was not found in the store.
            var addAggregates = aggregates.Where(t => !(t.IsDeleted == true) && updateAggregates.All(x => x.Id != t.Id)).ToList();
            if (addAggregates.Any())
            {
                await BatchInsertRecords(addAggregates);
            }

            // Returns the input records as given, deleted ones included, not only the rows that
            // were written. The insert transaction covers only the inserts, so a failed insert
            // leaves the earlier deletes and updates in place.
            result.AddRange(aggregates);
            return result;
        }


        /// <summary>
        /// Declares every parameter once on a single command, then rebinds the values and executes
        /// once per record. Binding is by name, so the order of the Add calls need not follow
        /// valuesParam.
        /// </summary>
        private async Task<int> BatchInsertRecords(List<CheckinRecord> records)
        {
            // The INSERT has no column list, so these placeholders must follow the table's column
            // order and count exactly. Adding or moving a column in the table means changing this
            // list at the same position.
            const string valuesParam = "@AttendeeId,@AttendeeTypeId,@AttendeeRole,@OrganizationId,@AttendeeOrganizationTypeId,@CheckinObjectType,@CheckinName,@CheckinPhone,@CheckinPointId,@CheckinPointType,@BindBventId,@InputCode,@CheckinCode,@TicketId,@Direction,@FromType,@InputType,@DeviceId,@DeviceName,@CheckinTime,@IsRepeat,@ScanRecordId,@AgendaId,@MeetingPlaceId,@Remark,@ClerkName,@ClerkMobile,@ClerkCompany,@BindAttendeeId,@HealthyCode,@NucleicAcidInfo,@Vaccine,@Temperature,@Tag,@NeedUpload,@UploadTime,@BventId,@Id,@LatestUpdatedDate,@LatestUpdatedUserId,@CreatedDate,@CreatedUserId,@TenantId,@TopOrgId,@IsDeleted";


            using (var conn = GetDbConnection())
            {
                // All inserts share one transaction, so the batch is committed together or, after
                // an exception, rolled back together.
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        Stopwatch sw = Stopwatch.StartNew();
                        using (var cmd = (SQLiteCommand)conn.CreateCommand())
                        {
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@OrganizationId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeOrganizationTypeId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinObjectType", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinName", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinPhone", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinPointId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinPointType", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@BindBventId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@InputCode", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinCode", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@TicketId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Direction", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@FromType", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@InputType", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@DeviceId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@DeviceName", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CheckinTime", System.Data.DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@IsRepeat", System.Data.DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@ScanRecordId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AgendaId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@MeetingPlaceId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Remark", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeTypeId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@ClerkName", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@ClerkMobile", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@ClerkCompany", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@AttendeeRole", System.Data.DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@BindAttendeeId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@HealthyCode", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@NucleicAcidInfo", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Vaccine", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Temperature", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Tag", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@NeedUpload", System.Data.DbType.Int32));
                            cmd.Parameters.Add(new SQLiteParameter("@UploadTime", System.Data.DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@BventId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@Id", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@LatestUpdatedDate", System.Data.DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@LatestUpdatedUserId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@CreatedDate", System.Data.DbType.DateTime));
                            cmd.Parameters.Add(new SQLiteParameter("@CreatedUserId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@TenantId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@TopOrgId", System.Data.DbType.String));
                            cmd.Parameters.Add(new SQLiteParameter("@IsDeleted", System.Data.DbType.Int32));

                            // Values left over from the previous record are overwritten because
                            // every parameter is assigned for each record.
                            foreach (var record in records)
                            {
                                cmd.Parameters["@AttendeeId"].Value = record.AttendeeId;
                                cmd.Parameters["@OrganizationId"].Value = record.OrganizationId;
                                cmd.Parameters["@AttendeeOrganizationTypeId"].Value = record.AttendeeOrganizationTypeId;
                                cmd.Parameters["@CheckinObjectType"].Value = record.CheckinObjectType;
                                cmd.Parameters["@CheckinName"].Value = record.CheckinName;
                                cmd.Parameters["@CheckinPhone"].Value = record.CheckinPhone;
                                cmd.Parameters["@CheckinPointId"].Value = record.CheckinPointId;
                                cmd.Parameters["@CheckinPointType"].Value = record.CheckinPointType;
                                cmd.Parameters["@BindBventId"].Value = record.BindBventId;
                                cmd.Parameters["@InputCode"].Value = record.InputCode;
                                cmd.Parameters["@CheckinCode"].Value = record.CheckinCode;
                                cmd.Parameters["@TicketId"].Value = record.TicketId;
                                cmd.Parameters["@Direction"].Value = record.Direction;
                                cmd.Parameters["@FromType"].Value = record.FromType;
                                cmd.Parameters["@InputType"].Value = record.InputType;
                                cmd.Parameters["@DeviceId"].Value = record.DeviceId;
                                cmd.Parameters["@DeviceName"].Value = record.DeviceName;
                                cmd.Parameters["@CheckinTime"].Value = record.CheckinTime;
                                cmd.Parameters["@IsRepeat"].Value = record.IsRepeat;
                                cmd.Parameters["@ScanRecordId"].Value = record.ScanRecordId;
                                cmd.Parameters["@AgendaId"].Value = record.AgendaId;
                                cmd.Parameters["@MeetingPlaceId"].Value = record.MeetingPlaceId;
                                cmd.Parameters["@Remark"].Value = record.Remark;
                                cmd.Parameters["@AttendeeTypeId"].Value = record.AttendeeTypeId;
                                cmd.Parameters["@ClerkName"].Value = record.ClerkName;
                                cmd.Parameters["@ClerkMobile"].Value = record.ClerkMobile;
                                cmd.Parameters["@ClerkCompany"].Value = record.ClerkCompany;
                                cmd.Parameters["@AttendeeRole"].Value = record.AttendeeRole;
                                cmd.Parameters["@BindAttendeeId"].Value = record.BindAttendeeId;
                                cmd.Parameters["@HealthyCode"].Value = record.HealthyCode;
                                cmd.Parameters["@NucleicAcidInfo"].Value = record.NucleicAcidInfo;
                                cmd.Parameters["@Vaccine"].Value = record.Vaccine;
                                cmd.Parameters["@Temperature"].Value = record.Temperature;
                                cmd.Parameters["@Tag"].Value = record.Tag;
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


                                // The command text is the same for every record, and
                                // GetTableName() is evaluated again on each pass.
                                cmd.CommandText = "INSERT INTO " + GetTableName() + "  VALUES (" + valuesParam + ")";
                                await cmd.ExecuteNonQueryAsync();
                            }
                        }

                        // Commit runs only after the last record inserts; the elapsed time logged
                        // covers the whole batch.
                        trans.Commit();
                        sw.Stop();
                        
                        Logger.Info($"新版本批量保存签到记录结束{records.Count}耗时：{sw.ElapsedMilliseconds}");
                    }
                    catch (Exception e)
                    {
                        // Rollback discards every insert made so far in this batch. The error is
                        // logged and rethrown, so the caller sees the original exception.
                        trans.Rollback();
                        Logger.Error(e);
                        throw;
                    }
                }
            }

            // Returns the number of records passed in, not a count of rows reported by the
            // database.
            return records.Count;
        }

        #region 统计报表数据



        /// <summary>
        /// Counts distinct organizations checked in at "Organization" type points of the event,
        /// optionally at one point and within a time window.
        /// </summary>
        public async Task<int> GetTotalOrganizationCountOfCheckinAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            // from and to start at DateTime.MinValue and MaxValue so the parameter object always
            // has both time values. They only matter when the matching clause was appended below.
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId  And CheckinPointType = 'Organization'  ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            // Both bounds are strict: with timeFrom 09:00:00, a record stamped exactly 09:00:00 is
            // not counted. The appended "AND" fragments have no leading space and rely on the
            // previous fragment ending in one.
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(DISTINCT(OrganizationId)) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Counts distinct attendees at points that are neither "Access" nor "Organization",
        /// excluding AttendeeRole 256 and 32, with the same optional point and time filters as the
        /// other counts.
        /// </summary>
        public async Task<int> GetTotalAttendeeCountOfCheckinAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            // NOT IN and "<>" are not true for NULL, so rows with a NULL CheckinPointType or
            // AttendeeRole are excluded too.
            var whereCondition = " WHERE BventId=@bventId And AttendeeRole <> 256 And AttendeeRole <> 32 And CheckinPointType NOT IN ('Access','Organization') ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }


        /// <summary>
        /// Counts distinct attendees, excluding roles 256 and 32, with any record at "Access"
        /// points in either direction.
        /// </summary>
        public async Task<int> GetTotalAttendeeCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole <> 256 And AttendeeRole <> 32 And CheckinPointType IN ('Access') ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Counts rows rather than attendees for "Access" points with Direction 'In'. An attendee
        /// who entered three times adds 3 here, but only 1 in the distinct count above.
        /// </summary>
        public async Task<int> GetTotalAttendeeRecordCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole <> 256 And AttendeeRole <> 32 And CheckinPointType IN ('Access')   And Direction = 'In'  ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(*) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }



        /// <summary>
        /// Counts distinct attendees, excluding roles 256 and 32, with at least one 'Out' record at
        /// "Access" points.
        /// </summary>
        public async Task<int> GetTotalAttendeeCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole <> 256 And AttendeeRole <> 32 And CheckinPointType IN ('Access')   And Direction = 'Out' ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Same filter as the distinct 'Out' count, but COUNT(*) counts every matching record, so
        /// repeated exits all add.
        /// </summary>
        public async Task<int> GetTotalAttendeeRecordCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole <> 256 And AttendeeRole <> 32 And CheckinPointType IN ('Access')   And Direction = 'Out' ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(*) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Counts distinct attendees with AttendeeRole 256 at points that are neither "Access" nor
        /// "Organization".
        /// </summary>
        public async Task<int> GetTotalExhibitorMemberCountOfCheckinAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole = 256 And CheckinPointType NOT IN ('Access','Organization') ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Counts distinct attendees with AttendeeRole 256 at "Access" points, whatever the
        /// direction.
        /// </summary>
        public async Task<int> GetTotalExhibitorMemberCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole = 256 And CheckinPointType IN ('Access') ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Counts every 'In' record, not distinct attendees, of AttendeeRole 256 at "Access"
        /// points.
        /// </summary>
        public async Task<int> GetTotalExhibitorMemberRecordCountOfAttendedAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole = 256 And CheckinPointType IN ('Access')   And Direction = 'In'  ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(*) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }



        /// <summary>
        /// Counts distinct attendees with AttendeeRole 256 that have an 'Out' record at "Access"
        /// points.
        /// </summary>
        public async Task<int> GetTotalExhibitorMemberCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole = 256 And CheckinPointType IN ('Access')  And Direction = 'Out' ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(DISTINCT(AttendeeId)) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Counts every 'Out' record of AttendeeRole 256 at "Access" points, so repeated exits each
        /// add one.
        /// </summary>
        public async Task<int> GetTotalExhibitorMemberRecordCountOfAttendedOutAsync(string bventId, string checkinPointId = "", DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var from = DateTime.MinValue;
            var to = DateTime.MaxValue;

            var whereCondition = " WHERE BventId=@bventId And AttendeeRole = 256 And CheckinPointType IN ('Access')  And Direction = 'Out' ";

            if (!string.IsNullOrWhiteSpace(checkinPointId))
            {
                whereCondition += " And CheckinPointId = @checkinPointId ";
            }
            if (timeFrom != null)
            {
                from = timeFrom.Value;
                whereCondition += "AND CheckinTime > @checkintimeFrom ";
            }

            if (timeTo != null)
            {
                to = timeTo.Value;
                whereCondition += "AND CheckinTime < @checkintimeTimeTo ";
            }
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<CheckinRecord>();
                var sql = $"SELECT  COUNT(*) FROM " + tableName + " " + whereCondition + " ";
                var result = await conn.ExecuteScalarAsync<int>(sql, new { bventId, checkinPointId, checkintimeFrom = from, checkintimeTimeTo = to });

                return result;
            }
        }

        /// <summary>
        /// Groups records of AttendeeRole 1 by AttendeeTypeId within a required window whose bounds
        /// are both exclusive. Each type row gets two distinct attendee counts, one for "Access"
        /// points and one for all other point types.
        /// </summary>
        public async Task<List<AttendeeTypeStatistics>> QueryStatisticsWithAttendeeTypeAsync(string bventId, DateTime timeFrom, DateTime timeTo)
        {
            string dateStr = "AND CheckinTime > @timeFrom AND CheckinTime < @timeTo  ";
            // CASE yields NULL for rows of the other kind, and COUNT(DISTINCT) ignores NULL, so
            // one pass fills both columns. An attendee seen at both kinds counts once in each.
            // Rows with a NULL CheckinPointType count in neither.
            string sql = $"SELECT AttendeeTypeId AS TypeId,\r\n" +
                         $"COUNT(DISTINCT CASE WHEN CheckinPointType = 'Access' THEN AttendeeId END) AS AttendedCount,\r\n " +
                         $"COUNT(DISTINCT CASE WHEN CheckinPointType != 'Access' THEN AttendeeId END) AS SignedInCount\r\n" +
                         $"FROM\r\n" +
                         $"{GetTableName()} WHERE  BventId=@bventId AND AttendeeRole = 1 \r\n" +
                         $"{dateStr}\r\n" +
                         $"GROUP BY  AttendeeTypeId";

            // An empty result gives an empty list. The null return after the block is reached only
            // if the query result itself is null.
            using (var conn = GetDbConnection(typeof(CheckinRecord)))
            {
                var pageData = await conn.QueryAsync<AttendeeTypeStatistics>(sql, new { bventId, timeFrom, timeTo });
                if (pageData != null)
                {
                    return pageData.ToList();
                }
            }

            return null;

        }

        /// <summary>
        /// Counts distinct organizations per AttendeeOrganizationTypeId at "Organization" points
        /// within the exclusive window. Records with a NULL type id form their own group.
        /// </summary>
        public async Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsOfCheckinAsync(string bventId, DateTime timeFrom, DateTime timeTo)
        {
            string dateStr = "AND CheckinTime > @timeFrom AND CheckinTime < @timeTo  ";
            string sql = $"SELECT AttendeeOrganizationTypeId AS TypeId,\r\n" +
                         $"COUNT(DISTINCT(OrganizationId)) AS SignedInCount\r\n" +
                         $"FROM\r\n" +
                         $"{GetTableName()} WHERE  BventId=@bventId AND CheckinPointType = 'Organization' \r\n" +
                         $"{dateStr}\r\n" +
                         $"GROUP BY  AttendeeOrganizationTypeId";

            using (var conn = GetDbConnection(typeof(CheckinRecord)))
            {
                var pageData = await conn.QueryAsync<ExhibitorTypeStatistics>(sql, new { bventId, timeFrom, timeTo });
                if (pageData != null)
                {
                    return pageData.ToList();
                }
            }

            return null;
        }

        /// <summary>
        /// Counts distinct AttendeeRole 256 attendees per AttendeeOrganizationTypeId at "Access"
        /// points within the exclusive window, filling only AttendedCount on the result rows.
        /// </summary>
        public async Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsOfAccessAsync(string bventId, DateTime timeFrom, DateTime timeTo)
        {
            string dateStr = "AND CheckinTime > @timeFrom AND CheckinTime < @timeTo  ";
            string sql = $"SELECT AttendeeOrganizationTypeId AS TypeId,\r\n" +
                         $"COUNT(DISTINCT(AttendeeId)) AS AttendedCount\r\n" +
                         $"FROM\r\n" +
                         $"{GetTableName()} WHERE  BventId=@bventId AND CheckinPointType='Access' AND AttendeeRole = 256\r\n" +
                         $"{dateStr}\r\n" +
                         $"GROUP BY  AttendeeOrganizationTypeId";

            using (var conn = GetDbConnection(typeof(CheckinRecord)))
            {
                var pageData = await conn.QueryAsync<ExhibitorTypeStatistics>(sql, new { bventId, timeFrom, timeTo });
                if (pageData != null)
                {
                    return pageData.ToList();
                }
            }

            return null;
        }

        /// <summary>
        /// Counts distinct attendees per Tag and point at "Meeting" points over the event's whole
        /// history with no time filter. A NULL Tag forms its own group for each point.
        /// </summary>
        public async Task<List<CheckinTagStatistics>> QueryCheckinTagStatisticsOfCheckinAsync(string bventId)
        {
            string sql = $"SELECT Tag, CheckinPointId,COUNT(DISTINCT(AttendeeId)) AS SignedInCount\r\n" +
                         $"FROM\r\n" +
                         $"{GetTableName()} WHERE  BventId=@bventId AND CheckinPointType = 'Meeting'\r\n" +
                         $"GROUP BY  Tag,CheckinPointId";

            using (var conn = GetDbConnection(typeof(CheckinRecord)))
            {
                var pageData = await conn.QueryAsync<CheckinTagStatistics>(sql, new { bventId });
                if (pageData != null)
                {
                    return pageData.ToList();
                }
            }

            return null;
        }

        #endregion

    }
}
