/*
 * Stores and queries exhibitor records for a Bvent with Dapper SQL, on top of the operations
 * inherited from the base repository. Bulk writes are split into pages and publish a
 * "ProgressChanged" event for each page. They either clear and insert, or sort each page into
 * deletes, updates and inserts by matching Id and BventId against stored rows. Searches build SQL
 * text with bound parameters, run a COUNT with the same WHERE clause before fetching one LIMIT
 * page, and attach certificate statistics from the injected attendee repository. Other methods
 * change check-in fields, update named columns, load by id lists in batches, and count or group
 * exhibitors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;

namespace Velraren.OnsiteClient.Repository
{
    public class ExhibitorRepository : BaseRepository<Exhibitor>, IExhibitorRepository
    {
        /// <summary>
        /// Supplies certificate statistics keyed by organization id, which are matched against each
        /// exhibitor's Id.
        /// </summary>
        private readonly IAttendeeRepository _attendeeRepository;

        public ExhibitorRepository(IAttendeeRepository attendeeRepository)
        {
            _attendeeRepository = attendeeRepository;
        }

        /// <summary>
        /// Loads the record through the inherited GetDetailAsync and fetches certificate statistics
        /// only when a record was found, so a missing id returns null without a second query.
        /// </summary>
        public async Task<Exhibitor> GetDetailByIdAsync(string organizationId)
        {
            var result = await GetDetailAsync(organizationId);
            if (result != null)
            {
                result.CertificateStatistics = await _attendeeRepository.QueryCertificateStatisticsAsync(organizationId);
            }

            return result;
        }
        
        /// <summary>
        /// With addOnly set, calls ClearAsync and then inserts every entity in 5000-row pages;
        /// otherwise it merges through BatchSaveAsync, which deletes, updates or inserts each item.
        /// Returns true whenever no exception escapes.
        /// </summary>
        public async Task<bool> BatchSaveExhibitorsAsync(string bventId, List<Exhibitor> entities, bool addOnly = false)
        {
            await new BaseRepository<Bvent>().GetAsync(bventId);
            if (addOnly)
            {
                await ClearAsync();
                await BatchInsertAsync(entities);
            }
            else
            {
                await this.BatchSaveAsync(entities);
            }

            return true;
        }
        

        /// <summary>
        /// Inserts in pages of 5000 and concatenates what InsertRangeAsync returns for each page.
        /// The page count rounds up: 12001 items give 2 + 1 = 3 pages, with progress 33, 66 and
        /// 100. An empty list gives zero pages, no event and an empty result.
        /// </summary>
        public async Task<List<Exhibitor>> BatchInsertAsync(List<Exhibitor> aggregates)
        {
            var resultAggregate = new List<Exhibitor>();
            int total = aggregates.Count;
            int pageSize = 5000;
            int totalPage = total / pageSize + (total % pageSize > 0 ? 1 : 0);
            for (var pageNo = 1; pageNo <= totalPage; pageNo++)
            {
                // Integer division keeps the percentage whole, and the last page always reports
                // 100.
                EventBus.Publish("ProgressChanged",
                    new ProgressChangedEventArgs(100 * pageNo / totalPage, $"正在保存 [展商] 数据..."));
                // 批量保存
                var items = aggregates.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
                
                resultAggregate.AddRange(await this.InsertRangeAsync(items));
            }

            return resultAggregate;
        }

        /// <summary>
        /// Works in pages of 500. For each page it deletes flagged items by Id, looks up which
        /// remaining Ids already exist, updates those that match and inserts the rest. The result
        /// holds that page's deleted, updated and inserted items in that order, then moves on to
        /// the next page.
        /// </summary>
        public override async Task<List<Exhibitor>> BatchSaveAsync(List<Exhibitor> aggregates)
        {
            var resultAggregate = new List<Exhibitor>();

            int total = aggregates.Count;
            int pageSize = 500;
            int totalPage = total / pageSize + (total % pageSize > 0 ? 1 : 0);
            for (var pageNo = 1; pageNo <= totalPage; pageNo++)
            {
                EventBus.Publish("ProgressChanged",
                    new ProgressChangedEventArgs(100 * pageNo / totalPage, $"正在保存 [展商] 数据..."));
                var items = aggregates.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
                //删除的数据，根据ID 直接删除
                var deleteIds = items.Where(t => t.IsDeleted).Select(t => t.Id).Distinct().ToList();
                if (deleteIds.Any())
                {
                    // Distinct only keeps an id from repeating in the delete, while every flagged
                    // item, duplicates included, is added to the result as it was passed in.
                    await BatchDeleteAsync(deleteIds);
                    resultAggregate.AddRange(items.Where(t=>t.IsDeleted));
                }

                IEnumerable<Exhibitor> oldAggregates;
                // This connection serves only the existence lookup and is disposed before the
                // update and insert calls run.
                using (IDbConnection conn = GetDbConnection())
                {
                    // 需要更新的数据 确定存在
                    string tableName = DbConnectionFactory.GetTableName<Exhibitor>();
                    // Items with a blank Id cannot match a stored row, so they are kept out of the
                    // lookup and end up as inserts. Dapper expands "in @ids" into one parameter
                    // per key.
                    var keys = items.Where(t => !t.IsDeleted && !t.Id.IsNullOrWhiteSpace()).Select(t => t.Id);
                    if (keys.Any())
                    {
                        // Only Id and BventId are read, because those two columns are all the
                        // update test compares.
                        oldAggregates = await conn.QueryAsync<Exhibitor>($"select Id, BventId from {tableName} where Id in @ids",
                            new {ids = keys});
                    }
                    else
                    {
                        oldAggregates = new List<Exhibitor>();
                    }
                }
                    
                // An item counts as an update only if a stored row has both the same Id and the
                // same BventId. A row stored under that Id for another BventId does not match, so
                // the item goes to the insert branch.
                var updateAggregates = items.Where(t => !t.IsDeleted && oldAggregates.Any(x=>x.Id==t.Id && x.BventId==t.BventId)).ToList();
                if (updateAggregates.Any())
                {
                    await UpdateRangeAsync(updateAggregates);
                     resultAggregate.AddRange(updateAggregates);

                }

                // Every non-deleted item that is not in the update set is inserted, including
                // those without an Id.
                var insertAggregates = items.Where(t => !t.IsDeleted && !updateAggregates.Any(x=>x.Id==t.Id && x.BventId==t.BventId)).ToList();
                if (insertAggregates.Any())
                {
                    resultAggregate.AddRange(await this.InsertRangeAsync(insertAggregates));
                }
            }

            return resultAggregate;
        }
        
        /// <summary>
        /// Restricts results to the Bvent and to DisabledStatus=0. It also filters on Status unless
        /// Status is blank; the default is "Registered". Keywords lose the characters matched by
        /// Regexs.StringTextFormatRegex and are trimmed. If nothing remains, an empty page with
        /// total 0 is returned before any query runs.
        /// </summary>
        public async Task<PaginatedItemsBody<Exhibitor>> SearchExhibitorByKeywordsAsync(
            int pageNo, int pageSize, string bventId, string keyWords, string Status= "Registered", bool withCertificateStatistics=true)
        {
            var tableName = GetTableName();
            
            // 拼接查询sql
            var sbSql = new StringBuilder($@"SELECT * FROM {tableName} ");
            var sbWhere = new StringBuilder($@"WHERE BventId = @bventId  AND DisabledStatus=0 ");
            if (!string.IsNullOrWhiteSpace(Status))
            {
                sbWhere.Append($@" AND Status=@Status ");
            }

            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                keyWords = Regex.Replace(keyWords, Regexs.StringTextFormatRegex, "").Trim();
            }

            if (string.IsNullOrWhiteSpace(keyWords))
            {
                // 无查询条件不返回数据
                return new PaginatedItemsBody<Exhibitor>(pageNo, pageSize, 0, new List<Exhibitor>());
            }
            else
            {
                // Wrapping in % makes each LIKE a contains match: "ab" becomes "%ab%" and matches
                // "Lab Co".
                keyWords = $"%{keyWords}%";
                sbWhere.Append($@" AND ( CheckinCode LIKE @keyWords OR  Name LIKE @keyWords  OR  EnglishName LIKE @keyWords OR ContactsFullName LIKE @keyWords OR ContactsPhone LIKE @keyWords OR AgencyName LIKE @keyWords  OR AgencyCode LIKE @keyWords OR OfflineBoothNumber LIKE @keyWords )");
            }

            sbSql.Append(sbWhere);
            sbSql.Append($" ORDER BY CreatedDate DESC ");
            // LIMIT takes an offset and a row count. pageNo 3 with pageSize 20 gives offset 40,
            // which returns rows 41 to 60.
            sbSql.Append(" LIMIT @limitStartIndex, @pageSize");
            // 分页查询
            int limitStartIndex = (pageNo - 1) * pageSize;
            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                // 查询总数
                string countSql = $"SELECT COUNT(1) FROM {tableName} {sbWhere}";
                // The count reuses the same WHERE text and parameters, so the total covers every
                // match, not just this page.
                int count = await conn.ExecuteScalarAsync<int>(countSql, new {bventId = bventId, Status = Status, keyWords = keyWords});
                List<Exhibitor> datas = new List<Exhibitor>();
                if (count > 0)
                {
                    // The try covers both the page query and the statistics. If the query fails,
                    // an empty list is returned with the count. If the statistics fail, the loaded
                    // rows are returned, some possibly without statistics. The error is logged in
                    // both cases.
                    try
                    {
                        datas = (await conn.QueryAsync<Exhibitor>(sbSql.ToString(),
                            new {bventId = bventId, Status = Status, keyWords = keyWords, limitStartIndex, pageSize})).ToList();
                        // 增加证件统计
                        if (datas != null && withCertificateStatistics)
                        {
                            var orgIds = datas.Select(x => x.Id).ToList();
                            var certificateStatistics =
                                await _attendeeRepository.QueryCertificateStatisticsAsync(orgIds);
                            foreach (var item in datas)
                            {
                                // Each exhibitor receives only the statistics whose
                                // AttendeeOrganizationId equals its Id. Exhibitors with none get
                                // an empty list.
                                item.CertificateStatistics =
                                    certificateStatistics.Where(x => x.AttendeeOrganizationId == item.Id).ToList();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("展商签到，统计证件数据异常", ex);
                    }
                }

                return new PaginatedItemsBody<Exhibitor>(pageNo, pageSize, count, datas);
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the keywords are blank before or after cleaning.
        /// It matches the same columns as the keyword search except CheckinCode. It does not filter
        /// on Status or DisabledStatus and returns at most 10 ids in no set order.
        /// </summary>
        public async Task<List<string>> GetExhibitorIdsByKeywordsAsync(string mainBventId, string keyWords)
        {
            if (string.IsNullOrWhiteSpace(keyWords))
            {
                return null;
            }
            else
            {
                keyWords = Regex.Replace(keyWords, Regexs.StringTextFormatRegex, "").Trim();
            }

            if (string.IsNullOrWhiteSpace(keyWords))
            {
                return null;
            }

            keyWords = $"%{keyWords}%";
            var tableName = GetTableName();
            
            // 拼接查询sql
            var sbSql = $@"SELECT Id FROM {tableName} ";
            var sbWhere =
                $@" WHERE BventId = @mainBventId  AND ( Name LIKE @keyWords OR  EnglishName LIKE @keyWords OR ContactsFullName LIKE @keyWords OR ContactsPhone LIKE @keyWords OR AgencyName LIKE @keyWords  OR AgencyCode LIKE @keyWords OR OfflineBoothNumber LIKE @keyWords )" +
                " LIMIT 0, 10";
            // 分页查询
            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                var ids = await conn.QueryAsync<string>($"{sbSql} {sbWhere}", new {mainBventId = mainBventId, keyWords = keyWords});
                return ids?.ToList();
            }
        }

        /// <summary>
        /// Matches the scanned value exactly against CheckinCode or ContactsPhone within the Bvent,
        /// with no status filter, so one scan can return several exhibitors.
        /// </summary>
        public async Task<List<Exhibitor>> ScanCheckinAsync(string bventId, string scanCode)
        {
            // 拼接查询sql
            var tableName = GetTableName();
            var sb = new StringBuilder(
                $@"SELECT * FROM {tableName} WHERE BventId = @bventId ");
            var sbWhere = new StringBuilder(" AND ( CheckinCode = @scanCode OR   ContactsPhone = @scanCode )");

            sb.Append(sbWhere);

            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                var result = await conn.QueryAsync<Exhibitor>(sb.ToString(), new {bventId = bventId, scanCode = scanCode});
                return result?.ToList();
            }
        }

        
        /// <summary>
        /// The condition group is turned into SQL text and appended to the WHERE clause as is. The
        /// count query binds only bventId, and the page query adds only the paging values, so that
        /// text cannot rely on any other parameter. Unlike the keyword search, errors here
        /// propagate to the caller.
        /// </summary>
        public async Task<PaginatedItemsBody<Exhibitor>> GetExhibitorsByConditionAsync(
            int pageNo, int pageSize, string bventId, AttendeeConditionGroup condition)
        {
            var tableName = GetTableName();
            
            // 拼接查询sql
            var sbSql = new StringBuilder($@"SELECT * FROM {tableName} ");
            var sbWhere = new StringBuilder($@"WHERE BventId = @bventId ");
            // An empty result from ConvertToSqltext leaves only the BventId filter, so the page
            // covers all of that Bvent's exhibitors.
            var whereSqltext = condition.ConvertToSqltext();
            if (!string.IsNullOrWhiteSpace(whereSqltext))
            {
                sbWhere.Append($" AND " + whereSqltext);
            }
            
            sbSql.Append(sbWhere);
            sbSql.Append($" ORDER BY CreatedDate DESC ");
            sbSql.Append(" LIMIT @limitStartIndex, @pageSize");
            // 分页查询
            int limitStartIndex = (pageNo - 1) * pageSize;
            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                // 查询总数
                string countSql = $"SELECT COUNT(1) FROM {tableName} {sbWhere}";
                int count = await conn.ExecuteScalarAsync<int>(countSql, new {bventId = bventId});
                
                // 查询数据
                List<Exhibitor> datas = new List<Exhibitor>();
                if (count > 0)
                {
                    datas = (await conn.QueryAsync<Exhibitor>(sbSql.ToString(),
                        new {bventId = bventId, limitStartIndex, pageSize})).ToList();
                    if (datas != null)
                    {
                        // 增加证件统计
                        var orgIds = datas.Select(x => x.Id).ToList();
                        var certificateStatistics =
                            await _attendeeRepository.QueryCertificateStatisticsAsync(orgIds);
                        foreach (var item in datas)
                        {
                            item.CertificateStatistics =
                                certificateStatistics.Where(x => x.AttendeeOrganizationId == item.Id).ToList();
                        }
                    }

                }

                return new PaginatedItemsBody<Exhibitor>(pageNo, pageSize, count, datas);
            }
        }

        /// <summary>
        /// Always sets CheckinStatus. CheckinName and CheckinPhone are written only when non-blank,
        /// and CheckinTime only when scanTime is given. Returns true if at least one row with that
        /// Id and BventId was changed.
        /// </summary>
        public async Task<bool> ChangExhibitorCheckinStatusAsync(string bventId, string exhibitorId, string checkinStatus,
            DateTime? scanTime, string checkinName = "",
            string checkinPhone = "")
        {
            var checkinTime = DateTime.Now;
            if (scanTime != null)
                checkinTime = (DateTime) scanTime;
            
            var tableName = GetTableName();
            string sql = $"update {tableName}  set CheckinStatus = @checkinStatus ";
            if (!string.IsNullOrWhiteSpace(checkinName))
            {
                sql += $" ,CheckinName = @checkinName ";
            }

            if (!string.IsNullOrWhiteSpace(checkinPhone))
            {
                sql += $" ,CheckinPhone = @checkinPhone ";
            }

            if (scanTime != null)
            {
                sql += $" ,CheckinTime = @checkinTime ";
            }
            sql += $" where Id = @exhibitorId and BventId = @bventId ";
            using (var conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(sql,
                           new
                           {
                               bventId = bventId, exhibitorId = exhibitorId, checkinStatus = checkinStatus,
                               checkinTime = checkinTime,
                               checkinName = checkinName,
                               checkinPhone = checkinPhone
                           }) > 0;
            }
        }

        public async Task<bool> UpdateExhibitorAsync(Exhibitor exhibitor, List<string> updateFields)
        {
            // An empty field list returns true without touching the database.
            if (updateFields.IsEmpty())
                return true;
            var sb = new StringBuilder($"update {GetTableName()} set ");
            var parameters = new DynamicParameters();
            var index = 0;
            // Each field name goes into the SQL as a column name, and its value is bound as a
            // string. ["Name","Status"] gives "update T set Name = @p0, Status = @p1 where Id =
            // @id".
            foreach (var item in updateFields)
            {
                sb.Append(string.Format(" {0} = @p{1},", item, index));
                parameters.Add("p" + index, Convert.ToString(exhibitor.GetExhibitorFieldValue(item)));
                index++;
            }

            // Drops the comma after the last assignment so that the where clause follows a valid
            // set list.
            if (sb[sb.Length - 1] == ',')
            {
                sb.Remove(sb.Length - 1, 1);
            }

            // Only Id is matched here, so the update does not check BventId.
            sb.Append(" where Id = @id ");
            parameters.Add("id", exhibitor.Id);

            using (var conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(sb.ToString(), parameters) > 0;
            }
        }

        /// <summary>
        /// Loads exhibitors 500 ids at a time over one connection and filters on BventId only when
        /// mainBventId is non-blank. Ids with no stored row are simply absent, so the result can be
        /// shorter than the input. An empty id list returns an empty list.
        /// </summary>
        public async Task<List<Exhibitor>> GetExhibitorssByIdsAsync(string mainBventId, List<string> orgIds)
        {
            if (orgIds.IsEmpty())
                return new List<Exhibitor>();
            int total = orgIds.Count;
            int pageSize = 500;
            int totalPage = total / pageSize + (total % pageSize > 0 ? 1 : 0);
            string sqlWhere = "";
            if (!mainBventId.IsNullOrWhiteSpace())
            {
                sqlWhere += " and BventId=@mainBventId ";
            }

            var sql = $"select  * from {GetTableName()} where Id in @ids " + sqlWhere;
            var result = new List<Exhibitor>();
            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                for (var pageNo = 1; pageNo <= totalPage; pageNo++)
                {
                    var ids = orgIds.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
                    var exhibitors =
                        await conn.QueryAsync<Exhibitor>(sql, new {mainBventId = mainBventId, ids = ids});
                    if (!exhibitors.IsEmpty())
                    {
                        result.AddRange(exhibitors);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Counts Registered, non-disabled exhibitors of the Bvent. Each given bound is exclusive
        /// on CreatedDate. Both time parameters are always sent, but the SQL refers to each one
        /// only when that bound was supplied.
        /// </summary>
        public async Task<int> GetCanCheckinCount(string bventId, DateTime? timeFrom = null, DateTime? timeTo = null)
        {
            var whereSql = $"WHERE BventId = @bventId AND Status='Registered' AND DisabledStatus=0 ";
            DateTime timeStart = DateTime.MinValue;
            DateTime timeEnd = DateTime.MaxValue;
            if (timeFrom.HasValue)
            {
                timeStart = timeFrom.Value;
                whereSql += $"AND CreatedDate > @createdDateFrom ";
            }

            if (timeTo.HasValue)
            {
                timeEnd = timeTo.Value;
                whereSql += $"AND CreatedDate < @createdDateTo ";
            }

            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                string sql = $"SELECT COUNT(1) FROM {GetTableName()} " + whereSql;
                return await conn.ExecuteScalarAsync<int>(sql, new {bventId = bventId,createdDateFrom= timeStart,createdDateTo= timeEnd });
            }
        }

        /// <summary>
        /// Groups the Bvent's rows created strictly between timeFrom and timeTo by
        /// AttendeeOrganizationTypeId. ExhibitorCount counts only Registered rows, so a type whose
        /// rows in range are all unregistered still appears, with 0.
        /// </summary>
        public async Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsAsync(string mainBventId, DateTime timeFrom, DateTime timeTo)
        {
            string sql = $@"SELECT AttendeeOrganizationTypeId AS TypeId,
		                    SUM(CASE WHEN Status = 'Registered' THEN 1 ELSE 0 END) AS ExhibitorCount
                         FROM
                            {GetTableName()} WHERE BventId=@mainBventId AND CreatedDate>@timeFrom AND CreatedDate<@timeTo
                         GROUP BY  AttendeeOrganizationTypeId";
            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                var result = await conn.QueryAsync<ExhibitorTypeStatistics>(sql, new {mainBventId = mainBventId,timeFrom,timeTo});
                if (result != null)
                    return result.ToList();
            }

            // Reached only if Dapper yields null; the caller then gets null rather than an empty
            // list.
            return null;
        }
        
        /// <summary>
        /// Covers all of the Bvent's rows without a time range and also counts rows whose
        /// CheckinStatus is 'SignedIn'. That count does not depend on Status, so it can exceed
        /// ExhibitorCount.
        /// </summary>
        public async Task<List<ExhibitorTypeStatistics>> QueryExhibitorTypeStatisticsAsync(string mainBventId)
        {
            string sql = $@"SELECT AttendeeOrganizationTypeId AS TypeId,
		                    SUM(CASE WHEN Status = 'Registered' THEN 1 ELSE 0 END) AS ExhibitorCount,
		                    SUM(CASE WHEN CheckinStatus = 'SignedIn' THEN 1 ELSE 0 END) AS SignedInCount
                         FROM
                            {GetTableName()} WHERE BventId=@mainBventId 
                         GROUP BY  AttendeeOrganizationTypeId";
            using (var conn = GetDbConnection(typeof(Exhibitor)))
            {
                var result = await conn.QueryAsync<ExhibitorTypeStatistics>(sql, new {mainBventId = mainBventId});
                if (result != null)
                    return result.ToList();
            }

            return null;
        }
    }
}
