/*
 * Serves offline attendee data through a filtered, paged search, a bulk insert and a print-count
 * update. The search builds one WHERE clause and a shared DynamicParameters set from the optional
 * filters. It runs a count with them and fetches a page only when the count is above zero. The
 * total and the page are returned together in a PaginatedItemsBody.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Dapper;
using DapperExtensions;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 离线参会者表仓储实现
    /// </summary>
    public class OffLineAttendeeRepository : BaseRepository<OffLineAttendee>, IOffLineAttendeeRepository
    {
     

        /// <summary>
        /// 搜索离线参会者
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public async Task<PaginatedItemsBody<OffLineAttendee>> SearchOffLineAttendeesAsync(QueryOfflineAttendeeRequest query)
        {
            string tableName = GetTableName();

            // The event filter always applies. Each optional filter below appends an AND clause
            // and, when it needs a value, a matching parameter, so the count query and the page
            // query use the same conditions.
            StringBuilder where = new StringBuilder(" WHERE BventId=@bventId ");
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("bventId", query.BventId);

            // IsPrint has three states: null skips the filter, true keeps attendees printed at
            // least once, and false keeps those with a PrintCount of zero or less.
            if (query.IsPrint != null)
            {
                if ((bool)query.IsPrint)
                {
                    where.Append(" AND PrintCount>0 ");
                }
                else
                {
                    where.Append(" AND PrintCount<=0 ");
                }
            }
            if (!string.IsNullOrWhiteSpace(query.AttendeeTypeId))
            {
                where.Append(" AND AttendeeTypeId=@attendeeTypeId ");
                parameters.Add("attendeeTypeId", query.AttendeeTypeId);
            }
            if (!string.IsNullOrWhiteSpace(query.TicketId))
            {
                where.Append(" AND TicketId=@ticketId ");
                parameters.Add("ticketId", query.TicketId);
            }

            if (!string.IsNullOrWhiteSpace(query.KeyWords))
            {
                // Characters matched by the shared regex are removed first; if only whitespace is
                // left, the keyword filter is skipped.
                var keywords = Regex.Replace(query.KeyWords, Regexs.StringTextFormatRegex, "").Trim();
                if (!string.IsNullOrWhiteSpace(keywords))
                {
                    where.Append("  AND ( FullName LIKE @keywords OR Mobile LIKE @keywords OR Company LIKE @keywords ) ");
                    // The surrounding % signs make this a substring match, so the keyword 138
                    // matches any full name, mobile number or company that contains 138.
                    parameters.Add("keywords", "%" + keywords + "%");
                }
            }

            using (IDbConnection conn = GetDbConnection(typeof(OffLineAttendee)))
            {

                string countSql = $"select count(1) from {tableName} {where}";

                int number = await conn.ExecuteScalarAsync<int>(countSql, parameters);

                var list = new List<OffLineAttendee>();

                // A zero count skips the page query, and an empty list is returned with a total of
                // 0.
                if (number > 0)
                {
                    string orderBy = "LatestUpdatedDate";

                    // PageNo counts from 1: page 3 with PageSize 20 gives offset 40, and LIMIT 40,
                    // 20 returns rows 41 to 60, newest LatestUpdatedDate first.
                    int limitStartIndex = (query.PageNo - 1) * query.PageSize;
                    string sql = $"select * from {tableName} {where} order by {orderBy} desc limit @limitStartIndex, @pageSize";
                    // These two parameters are added after the count has run, so only the page
                    // query uses them.
                    parameters.Add("limitStartIndex", limitStartIndex);
                    parameters.Add("pageSize", query.PageSize);
                    list = (await conn.QueryAsync<OffLineAttendee>(sql, parameters))?.ToList();
                }

                return new PaginatedItemsBody<OffLineAttendee>(
                       query.PageNo, query.PageSize,
                       number,
                       new List<OffLineAttendee>(list));

            }
        }

        /// <summary>
        /// 批量插入离线参会者
        /// </summary>
        /// <param name="details"></param>
        /// <returns></returns>
        public async Task<List<OffLineAttendee>> InsertOffLineAttendeeRangeAsync(List<OffLineAttendee> details)
        {
            // A null or empty list skips the database and is returned unchanged; otherwise every
            // entry goes through one InsertAsync call on a single connection.
            if (details != null && details.Any())
            {
                using (IDbConnection conn = GetDbConnection(typeof(OffLineAttendee)))
                {
                   await conn.InsertAsync<OffLineAttendee>(details);
                }
            }
            return details;
        }

        /// <summary>
        /// 更新打印次数
        /// </summary>
        /// <param name="offlineAttendeeId">离线参会者Id</param>
        /// <param name="printCount">打印次数</param>
        /// <returns></returns>
        public async Task<bool> UpdatePrintCountAsync(string offlineAttendeeId, int printCount)
        {
            // PrintCount is replaced with the given value, not incremented, so callers pass the
            // new total; the result is true only when a row with that Id was changed.
            StringBuilder sql = new StringBuilder(
                 "update " + GetTableName() + " set PrintCount = @printCount "
                 + " where Id = @offlineAttendeeId ");

            using (IDbConnection conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(
                    sql.ToString(), new {offlineAttendeeId,printCount}
                    ) > 0;
            }
        }
    }
}
