/*
 * Stores and queries attendees in a SQLite table through Dapper, on top of the base repository's
 * save, insert, delete and query helpers. Attendees are scoped by MainBventId and BventId. Batch
 * saving fills in both ids before writing, then either saves incrementally or, on a full pull,
 * deletes by Id and reinserts. Reads cover paging with condition groups and sorting, id lookups,
 * keyword searches over contact and certificate columns, and certificate counts per organization.
 * Updates change certificate, attend and check-in status in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 参会人，存于 Data10/Attendee.db
    /// </summary>
    public class AttendeeRepository : BaseRepository<Attendee>, IAttendeeRepository
    {
        /// <summary>
        /// 入场状态与证件列: 本仓储的查询与更新读写它们, 参会人实体中不存储(不在 Attendee2Repository 的 INSERT 列中), 作为扩展列建在表中
        /// </summary>
        public AttendeeRepository()
        {
            // CertificateNo is named by a literal string, unlike the three nameof entries.
            ExtendColumns = new List<EventFieldToSqliteColumn>
            {
                new EventFieldToSqliteColumn { PropertyName = nameof(Attendee.AttendStatus), PropertyType = typeof(string) },
                new EventFieldToSqliteColumn { PropertyName = nameof(Attendee.CertificateId), PropertyType = typeof(string) },
                new EventFieldToSqliteColumn { PropertyName = nameof(Attendee.CertificateStatus), PropertyType = typeof(string) },
                new EventFieldToSqliteColumn { PropertyName = "CertificateNo", PropertyType = typeof(string) }
            };
        }

        private const string KeywordsWhere = " (FullName like @keyWords or Mobile like @keyWords or Email like @keyWords or CheckinCode like @keyWords or Company like @keyWords or IdNumber like @keyWords or RfidCode like @keyWords) ";

        /// <summary>
        /// Changes the passed attendees in place, in this order: a blank MainBventId takes
        /// mainBventId, a blank AttendeeId copies Id, and a blank BventId copies MainBventId. An
        /// attendee with Id 'a1' and no ids, saved under 'm', ends with MainBventId 'm', AttendeeId
        /// 'a1' and BventId 'm'.
        /// </summary>
        public async Task<int> BatchSaveAttendeeAsync(string mainBventId, List<Attendee> attendees, bool fullPull)
        {
            foreach (var attendee in attendees.Where(t => string.IsNullOrWhiteSpace(t.MainBventId)))
            {
                attendee.MainBventId = mainBventId;
            }
            //拉取的参会人只带 attendeeId(存为Id)与主会议: 参会人Id与所属会议照 AttendeeService.IncBatchSaveAttesAsync 补齐
            foreach (var attendee in attendees)
            {
                if (string.IsNullOrWhiteSpace(attendee.AttendeeId))
                {
                    attendee.AttendeeId = attendee.Id;
                }
                if (string.IsNullOrWhiteSpace(attendee.BventId))
                {
                    attendee.BventId = attendee.MainBventId;
                }
            }
            // Incremental pull: the rows go to the base BatchSaveAsync, and the count of its
            // result is returned.
            if (!fullPull)
            {
                return (await BatchSaveAsync(attendees)).Count;
            }
            //全量拉取：先删除同Id的旧数据，再批量新增
            var ids = attendees.Where(t => !string.IsNullOrWhiteSpace(t.Id)).Select(t => t.Id).ToList();
            // Deletion covers every incoming Id, including rows flagged IsDeleted, but only
            // non-deleted rows are reinserted, so a deleted flag removes the row; the return is
            // the number inserted.
            if (ids.Any())
            {
                await BatchDeleteAsync(ids);
            }
            return (await InsertRangeAsync(attendees.Where(t => !t.IsDeleted).ToList())).Count;
        }

        public async Task<List<Attendee>> GetAllAttendeesAsync(string bventId)
        {
            var sql = $"select * from {GetTableName()} where BventId = @bventId";
            return (await QueryAsync<Attendee>(sql, new { bventId })).ToList();
        }

        public async Task<Attendee> GetAttendeeByIdAsync(string bventId, string attendeeId)
        {
            var sql = $"select * from {GetTableName()} where BventId = @bventId and AttendeeId = @attendeeId limit 1";
            return (await QueryAsync<Attendee>(sql, new { bventId, attendeeId })).FirstOrDefault();
        }

        public async Task<PaginatedItemsBody<Attendee>> GetAttendeesByConditionAsync(int pageNo, int pageSize, string mainBventId, string bventId, AttendeeConditionGroup condition)
        {
            var tableName = GetTableName();
            var sbWhere = new StringBuilder("WHERE MainBventId = @mainBventId AND BventId = @bventId ");
            // The condition group renders its own SQL fragment, joined with AND to the fixed event
            // filter; a null condition or blank fragment keeps only the event filter.
            var whereSqltext = condition?.ConvertToSqltext();
            if (!string.IsNullOrWhiteSpace(whereSqltext))
            {
                sbWhere.Append(" AND " + whereSqltext);
            }
            //排序字段只取参会人的列名
            var sortField = condition?.SortSetting?.CurrentSortBventField;
            // Sorting by 'FullName' ascending gives 'FullName ASC'; a blank name, or one with no
            // matching property on Attendee, gives 'CreatedDate DESC'.
            var orderBy = !string.IsNullOrWhiteSpace(sortField) && typeof(Attendee).GetProperty(sortField) != null
                ? sortField + (condition.SortSetting.CurrentSortOrder == SortOrderEnum.Ascending ? " ASC" : " DESC")
                : "CreatedDate DESC";
            // pageNo is 1-based: page 3 with size 20 skips 40 rows.
            var limitStartIndex = (pageNo - 1) * pageSize;
            using (var conn = GetDbConnection())
            {
                // Count and page query share one connection and the same WHERE; a zero count skips
                // the page query and returns an empty list.
                var count = await conn.ExecuteScalarAsync<int>($"SELECT COUNT(1) FROM {tableName} {sbWhere}", new { mainBventId, bventId });
                var datas = new List<Attendee>();
                if (count > 0)
                {
                    datas = (await conn.QueryAsync<Attendee>($"SELECT * FROM {tableName} {sbWhere} ORDER BY {orderBy} LIMIT @limitStartIndex, @pageSize",
                        new { mainBventId, bventId, limitStartIndex, pageSize })).ToList();
                }
                return new PaginatedItemsBody<Attendee>(pageNo, pageSize, count, datas);
            }
        }

        public async Task<List<Attendee>> GetAttendeesByIdsAsync(string mainBventId, string bventId, List<string> attendeeIds)
        {
            // Event filters are added only when non-blank, so '' for both matches the ids across
            // all events.
            var sql = $"select * from {GetTableName()} where AttendeeId in @attendeeIds";
            if (!string.IsNullOrWhiteSpace(mainBventId))
            {
                sql += " and MainBventId = @mainBventId";
            }
            if (!string.IsNullOrWhiteSpace(bventId))
            {
                sql += " and BventId = @bventId";
            }
            return (await QueryAsync<Attendee>(sql, new { attendeeIds, mainBventId, bventId })).ToList();
        }

        public async Task<List<string>> GetAttendeeIdsByKeywordsAsync(string bventId, string keyWords)
        {
            // Matches the event as either main or sub event; distinct collapses several rows of
            // one attendee into a single id.
            var sql = $"select distinct AttendeeId from {GetTableName()} where (MainBventId = @bventId or BventId = @bventId) and {KeywordsWhere}";
            return (await QueryAsync<string>(sql, new { bventId, keyWords = "%" + keyWords + "%" })).ToList();
        }

        public async Task<List<string>> GetAttendeeIdsForSqlConditionAsync(string sqlWhere)
        {
            var sql = $"select distinct AttendeeId from {GetTableName()} where {sqlWhere}";
            return (await QueryAsync<string>(sql)).ToList();
        }

        public async Task<List<string>> GetCertificateAttendeeIdsByKeywordsAsync(string bventId, string keyWords)
        {
            // Limited to rows with a non-empty CertificateId, and also matches the certificate
            // number and organization name.
            var sql = $"select distinct AttendeeId from {GetTableName()} where (MainBventId = @bventId or BventId = @bventId) and ifnull(CertificateId, '') <> '' " +
                      $"and ({KeywordsWhere} or CertificateNo like @keyWords or AttendeeOrganizationName like @keyWords)";
            return (await QueryAsync<string>(sql, new { bventId, keyWords = "%" + keyWords + "%" })).ToList();
        }

        public async Task<bool> CheckinCodeIsExistAsync(string checkinCode)
        {
            var sql = $"select count(1) from {GetTableName()} where CheckinCode = @checkinCode";
            // Checks the code across all events, not only one.
            return await ExecuteScalarAsync<int>(sql, new { checkinCode }) > 0;
        }

        public async Task<List<CertificateStatistics>> QueryCertificateStatisticsAsync(string organizationId)
        {
            // The single-organization form wraps the id in a list and reuses the grouped query.
            return await QueryCertificateStatisticsAsync(new List<string> { organizationId });
        }

        public async Task<List<CertificateStatistics>> QueryCertificateStatisticsAsync(List<string> organizationIds)
        {
            // Returns one row per organization and certificate status, counting distinct
            // certificate holders; two attendees of one organization with the same status give one
            // row with TotalCount 2.
            var sql = $"select AttendeeOrganizationId, CertificateStatus, count(distinct AttendeeId) TotalCount from {GetTableName()} " +
                      "where AttendeeOrganizationId in @organizationIds and ifnull(CertificateId, '') <> '' group by AttendeeOrganizationId, CertificateStatus";
            return (await QueryAsync<CertificateStatistics>(sql, new { organizationIds })).ToList();
        }

        public async Task<int> BatchChangeCertificateStatusAsync(List<string> certificateIds, string certificateStatus)
        {
            // Stamps LatestUpdatedDate with local time and returns the number of rows changed.
            var sql = $"update {GetTableName()} set CertificateStatus = @certificateStatus, LatestUpdatedDate = @now where CertificateId in @certificateIds";
            using (var conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(sql, new { certificateStatus, certificateIds, now = DateTime.Now });
            }
        }

        public async Task<bool> ChangeAttendStatusAsync(string mainBventId, string bventId, string attendeeId, string attendStatus)
        {
            // True only when at least one row matches all three ids.
            var sql = $"update {GetTableName()} set AttendStatus = @attendStatus where MainBventId = @mainBventId and BventId = @bventId and AttendeeId = @attendeeId";
            using (var conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(sql, new { attendStatus, mainBventId, bventId, attendeeId }) > 0;
            }
        }

        public async Task<bool> ChangeAttendeeCheckinStatusAsync(string mainBventId, string bventId, string attendeeId, string checkinStatus)
        {
            // Same matching as ChangeAttendStatusAsync, but writes CheckinStatus.
            var sql = $"update {GetTableName()} set CheckinStatus = @checkinStatus where MainBventId = @mainBventId and BventId = @bventId and AttendeeId = @attendeeId";
            using (var conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(sql, new { checkinStatus, mainBventId, bventId, attendeeId }) > 0;
            }
        }
    }
}
