/*
 * Reads and writes check-in points, each stored as one row plus four kinds of child rows: field
 * settings, range settings, object field settings and delivery settings. Queries build
 * DapperExtensions predicate groups joined with AND, or hand-written SQL run through Dapper.
 * Reading one point by id fills its child lists from their own tables. Insert, update, delete and
 * clear handle the parent rows through the base repository and then the child tables by
 * CheckinPointId, so child rows follow the parent ids they were saved with.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;
using Dapper;

namespace Velraren.OnsiteClient.Repository
{
    public class CheckinPointRepository : BaseRepository<CheckinPoint>, ICheckinPointRepository
    {
        /// <summary>
        /// Empties the four child tables and then the check-in point table itself. Each child
        /// delete has its own try/catch, so an error on one table is swallowed and the remaining
        /// tables are still cleared. The child connection is disposed before base.ClearAsync runs.
        /// The method returns true whenever base.ClearAsync does not throw, whatever happened to
        /// the child deletes.
        /// </summary>
        public override async Task<bool> ClearAsync()
        {
            using (IDbConnection conn = GetDbConnection())
            {
                //清空关联表
                try
                {
                    var tableName1 = GetTableName(typeof(CheckinFieldSetting));
                    var sql1 = $"delete from {tableName1}";
                    await conn.ExecuteAsync(sql1);
                }
                catch (System.Exception)
                {
                }

                try
                {
                    var tableName2 = GetTableName(typeof(CheckinRangeSetting));
                    var sql2 = $"delete from {tableName2}";
                    await conn.ExecuteAsync(sql2);
                }
                catch (System.Exception)
                {
                }

                try
                {
                    var tableName3 = GetTableName(typeof(CheckinObjFieldSetting));
                    var sql3 = $"delete from {tableName3}";
                    await conn.ExecuteAsync(sql3);
                }
                catch (System.Exception)
                {
                }

                try
                {
                    var tableName4 = GetTableName(typeof(CheckinDeliverySetting));
                    var sql4 = $"delete from {tableName4}";
                    await conn.ExecuteAsync(sql4);
                }
                catch (System.Exception)
                {
                }
            }

            await base.ClearAsync();

            return true;
        }

        /// <summary>
        ///     获取分页签到点列表
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="bventId"></param>
        /// <param name="type"></param>
        /// <param name="status"></param>
        /// <param name="searchQuery">签到点名称查询条件</param>
        /// <param name="screenQuery">屏幕名称查询条件</param>
        /// <returns></returns>
        public async Task<PaginatedItemsBody<CheckinPoint>> GetPaginatedCheckinPointsAsync(int pageNo, int pageSize,
            string bventId, string type, string status, string searchQuery, string screenQuery)
        {
            // The event id filter is always applied, so a null or blank bventId does not widen the
            // search to all events.
            var predicates = new List<IPredicate>
            {
                Predicates.Field<CheckinPoint>(t => t.BventId, Operator.Eq, bventId)
            };
            if (!string.IsNullOrWhiteSpace(type))
            {
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Type, Operator.Eq, type));
            }
            else
            {
                // The fourth argument sets the predicate's "not" flag, so with no type given the
                // page holds every type except "Access".
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Type, Operator.Eq, "Access", true));
            }

            if (!string.IsNullOrWhiteSpace(status))
            {
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Status, Operator.Eq, status));
            }

            if (!string.IsNullOrWhiteSpace(searchQuery))
            {
                // Wrapping the term in % makes LIKE match it anywhere in the name; for example,
                // "gate" matches "North gate 2".
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Name,Operator.Like, $"%{searchQuery}%"));
            }

            if (!string.IsNullOrWhiteSpace(screenQuery))
            {
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Name,Operator.Like, $"%{screenQuery}%"));
            }

            // All collected predicates are joined with AND, so each extra non-blank argument
            // narrows the result.
            var predicateGroup = new PredicateGroup
            {
                Operator = GroupOperator.And, Predicates = predicates
            };
            ISort[] sorts =
            {
                Predicates.Sort<CheckinPoint>(t => t.CreatedDate)
            };
            using var conn = GetDbConnection();
            // GetPageAsync takes a zero-based page index while callers pass a one-based pageNo, so
            // pageNo 1 is page 0 and pageNo 3 with pageSize 20 returns rows 41–60 in CreatedDate
            // order.
            var result =
                await conn.GetPageAsync<CheckinPoint>(predicateGroup, sorts, pageNo - 1, pageSize);
            // The total is counted with the same predicate group, so it counts every matching row
            // across all pages, not just this page.
            var count = await conn.CountAsync<CheckinPoint>(predicateGroup);

            return new PaginatedItemsBody<CheckinPoint>(pageNo, pageSize, count, new List<CheckinPoint>(result));
        }

        /// <summary>
        /// 根据会议Id获取签到点列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<List<CheckinPoint>> GetAllCheckinPointsAsync(string bventId)
        {
            var predicate = Predicates.Field<CheckinPoint>(t => t.BventId, Operator.Eq, bventId);
            ISort[] sort =
            {
                Predicates.Sort<CheckinPoint>(t => t.CreatedDate)
            };
            using (var conn = GetDbConnection())
            {
                // Returns every point of the event with no type filter, oldest first by
                // CreatedDate.
                return (await conn.GetListAsync<CheckinPoint>(predicate, sort))?.ToList();
            }
        }

        /// <summary>
        ///     获取签到点列表（用于签到机）
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="keyWords"></param>
        /// <returns></returns>
        public async Task<List<CheckinPoint>> GetAttendeeCheckinPointsAsync(string bventId, string keyWords)
        {
            // The empty type makes GetCheckinPointsAsync exclude "Access", "Organization" and
            // "BadgePrint" points, and keyWords becomes the name search.
            return await GetCheckinPointsAsync(bventId, "", "", keyWords, "");
        }

        /// <summary>
        /// 根据条件查询签到点列表
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="type"></param>
        /// <param name="status"></param>
        /// <param name="searchQuery">签到点名称查询条件</param>
        /// <param name="screenQuery">屏幕名称查询条件</param>
        /// <returns></returns>
        public async Task<List<CheckinPoint>> GetCheckinPointsAsync(string bventId, string type, string status,
            string searchQuery, string screenQuery)
        {
            var predicates = new List<IPredicate>
            {
                Predicates.Field<CheckinPoint>(t => t.BventId, Operator.Eq, bventId)
            };
            if (!string.IsNullOrWhiteSpace(type))
            {
                // "All" means no type filter, while a blank type excludes three types (see below).
                if (type != "All")
                {
                    predicates.Add(Predicates.Field<CheckinPoint>(t => t.Type, Operator.Eq, type));
                }
            }
            else
            {
                // These three "not equal" predicates are joined by AND, so a blank type returns
                // only points whose Type is none of "Access", "Organization" or "BadgePrint".
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Type, Operator.Eq, "Access", true));
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Type, Operator.Eq, "Organization", true));
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Type, Operator.Eq, "BadgePrint", true));
            }

            if (!string.IsNullOrWhiteSpace(status))
            {
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Status, Operator.Eq, status));
            }

            if (!string.IsNullOrWhiteSpace(searchQuery))
            {
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Name, Operator.Like, $"%{searchQuery}%"));
            }

            if (!string.IsNullOrWhiteSpace(screenQuery))
            {
                predicates.Add(Predicates.Field<CheckinPoint>(t => t.Name, Operator.Like, $"%{screenQuery}%"));
            }

            var predicateGroup = new PredicateGroup
            {
                Operator = GroupOperator.And, Predicates = predicates
            };
            ISort[] sorts =
            {
                Predicates.Sort<CheckinPoint>(t => t.CreatedDate)
            };
            using var conn = GetDbConnection();
            var aggregates = await conn.GetListAsync<CheckinPoint>(predicateGroup, sorts);

            // The list is built with ?.ToList(), so a null result from GetListAsync becomes null
            // here rather than an empty list.
            return aggregates?.ToList();
        }
        
        /// <summary>
        /// Returns null, not an empty sequence, when bventId is null or blank, before any query
        /// runs. Otherwise it builds plain SQL on the check-in point table, adding name and id
        /// conditions only for non-blank keyWords and a non-empty id list.
        /// </summary>
        public async Task<IEnumerable<CheckinPoint>> GetCheckinPointsAsync(string bventId, string keyWords, List<string> checkPointIds)
        {
            if (!string.IsNullOrWhiteSpace(bventId))
            {
                var sql = $"SELECT * FROM {GetTableName()} WHERE BventId=@bventId ";
                if (!keyWords.IsNullOrWhiteSpace())
                {
                    sql += "AND Name LIKE @keyWords ";
                }

                if (!checkPointIds.IsEmpty())
                {
                    // Dapper expands an array parameter used with IN into one parameter per
                    // element, so ids {"a","b"} become IN (@p1,@p2).
                    sql += "AND Id IN @checkPointIds";
                }
                
                var repository = new BaseRepository<CheckinPoint>();
                // keyWords is always sent wrapped in %, but it only takes effect when the LIKE
                // clause was appended above. The id list is converted to an array, or stays null
                // when checkPointIds is null.
                return await repository.QueryAsync<CheckinPoint>(sql, new {bventId, keyWords = $"%{keyWords}%", checkPointIds=checkPointIds?.ToArray()});
            }

            return null;
        }

        /// <summary>
        ///     按签到点类别统计数量
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public async Task<IEnumerable<CheckinPointTypeCountStatistics>> GetCheckinPointCountByTypeAsync(string bventId,
            string status = "")
        {
            using var conn = GetDbConnection();
            // A blank status drops the Status condition and counts all points of the event per
            // Type. The status value is still passed as a parameter but is unused by that SQL. The
            // table name is written literally here rather than taken from GetTableName.
            var sql = string.IsNullOrWhiteSpace(status)
                ? "select count(Id) as `Count`, `Type` from CheckinPoint where BventId = @bventId group by `Type`"
                : "select count(Id) as `Count`, `Type` from CheckinPoint where BventId = @bventId and Status = @status group by `Type`";
            return await conn.QueryAsync<CheckinPointTypeCountStatistics>(sql, new {bventId, status});
        }

        /// <summary>
        /// Synchronous wrapper that blocks the calling thread on GetDetailAsync, so it returns the
        /// same fully loaded aggregate.
        /// </summary>
        public override CheckinPoint GetDetail(string id)
        {
            return GetDetailAsync(id).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public override async Task<CheckinPoint> GetDetailAsync(string id)
        {
            // Child lists are loaded only when the parent row exists; a missing id returns null
            // with no further queries.
            var checkinPoint = await base.GetDetailAsync(id);
            if (checkinPoint != null)
            {
                //字段配置
                using var conn1 = GetDbConnection(typeof(CheckinFieldSetting));
                var predicate = Predicates.Field<CheckinFieldSetting>(t => t.CheckinPointId, Operator.Eq, id);
                // Field settings are always loaded, and a null query result becomes an empty list,
                // so callers can iterate FieldSettings without a null check.
                checkinPoint.FieldSettings = (await conn1.GetListAsync<CheckinFieldSetting>(predicate))?.ToList() ??
                                             new List<CheckinFieldSetting>();

                //可签到范围
                if (checkinPoint.CheckinRangeType != "All" &&
                    checkinPoint.CheckinRangeType != "Self")
                {
                    var predicate2 = Predicates.Field<CheckinRangeSetting>(t => t.CheckinPointId, Operator.Eq, id);
                    checkinPoint.RangeSettings = (await conn1.GetListAsync<CheckinRangeSetting>(predicate2))?.ToList() ??
                                                 new List<CheckinRangeSetting>();
                }
                else
                {
                    checkinPoint.RangeSettings = new List<CheckinRangeSetting>();
                }

                //对象字段配置
                if (checkinPoint.CheckinRangeType == "Self")
                {
                    using var conn3 = GetDbConnection(typeof(CheckinObjFieldSetting));
                    var predicate3 = Predicates.Field<CheckinObjFieldSetting>(t => t.CheckinPointId, Operator.Eq, id);
                    checkinPoint.ObjFieldSetting = (await conn1.GetListAsync<CheckinObjFieldSetting>(predicate3))?.ToList() ??
                                             new List<CheckinObjFieldSetting>();
                }
                else
                {
                    checkinPoint.ObjFieldSetting = new List<CheckinObjFieldSetting>();
                }

                //领取传送设置
                using var conn4 = GetDbConnection(typeof(CheckinDeliverySetting));
                var predicate4 = Predicates.Field<CheckinDeliverySetting>(t => t.CheckinPointId, Operator.Eq, id);
                // Delivery settings are loaded for every type, again falling back to an empty
                // list.
                checkinPoint.DeliverySettings =
                    (await conn4.GetListAsync<CheckinDeliverySetting>(predicate4))?.ToList() ??
                    new List<CheckinDeliverySetting>();
            }

            return checkinPoint;
        }

        /// <summary>
        /// An empty id list returns 0 without touching the database; a null list makes Any throw.
        /// Parent rows are deleted first, then child rows for the same ids, and only the base
        /// delete count is returned.
        /// </summary>
        public override async Task<int> BatchDeleteAsync(List<string> ids)
        {
            if (ids.Any())
            {
                var count = await base.BatchDeleteAsync(ids);
                await BatchDeleteSubItemsAsync(ids);
                return count;
            }

            return 0;
        }

        /// <summary>
        /// Deletes every child row whose CheckinPointId is in the given list, one table at a time,
        /// each through a connection obtained for that child type. Dapper expands the list into the
        /// IN clause. UpdateRangeAsync also calls this method to remove old children before
        /// reinserting them.
        /// </summary>
        protected virtual async Task<int> BatchDeleteSubItemsAsync(List<string> checkinPointIds)
        {
            var count = 0;
            using var conn1 = GetDbConnection(typeof(CheckinFieldSetting));
            var tableName1 = DbConnectionFactory.GetTableName<CheckinFieldSetting>();
            string sql = $"delete from {tableName1} where CheckinPointId in @checkinPointIds";
            count = await conn1.ExecuteScalarAsync<int>(sql, new {checkinPointIds});

            using var conn2 = GetDbConnection(typeof(CheckinRangeSetting));
            var tableName2 = DbConnectionFactory.GetTableName<CheckinRangeSetting>();
            sql = $"delete from {tableName2} where CheckinPointId in @checkinPointIds";
            count += await conn2.ExecuteScalarAsync<int>(sql, new {checkinPointIds});

            using var conn4 = GetDbConnection(typeof(CheckinDeliverySetting));
            var tableName4 = DbConnectionFactory.GetTableName<CheckinDeliverySetting>();
            sql = $"delete from {tableName4} where CheckinPointId in @checkinPointIds";
            count += await conn4.ExecuteScalarAsync<int>(sql, new {checkinPointIds});

            using var conn3 = GetDbConnection(typeof(CheckinObjFieldSetting));
            var tableName3 = DbConnectionFactory.GetTableName<CheckinObjFieldSetting>();
            sql = $"delete from {tableName3} where CheckinPointId in @checkinPointIds";
            count += await conn3.ExecuteScalarAsync<int>(sql, new {checkinPointIds});

            return count;

        }

        /// <summary>
        /// Parent rows are inserted before their children, and the value from the base insert is
        /// returned unchanged.
        /// </summary>
        public override async Task<List<CheckinPoint>> InsertRangeAsync(List<CheckinPoint> aggregates)
        {
            var result = await base.InsertRangeAsync(aggregates);
            await InsertSubItemsRangeAsync(aggregates);
            return result;
        }

        /// <summary>
        /// Flattens each child collection across all aggregates and inserts each kind in one call,
        /// skipping kinds with no rows. Aggregates whose collection is null or empty add nothing,
        /// and an empty aggregates list does nothing. The child objects are inserted as they are,
        /// so their CheckinPointId must already hold the parent's id.
        /// </summary>
        protected virtual async Task InsertSubItemsRangeAsync(List<CheckinPoint> aggregates)
        {
            if (aggregates.Any())
            {
                //包含字段配置的签到点
                var fieldSettings = new List<CheckinFieldSetting>();
                // For example, two points with 3 and 0 field settings give one insert of 3 rows.
                fieldSettings.AddRange(
                    aggregates.Where(t => !t.FieldSettings.IsEmpty()).SelectMany(t => t.FieldSettings));
                if (fieldSettings.Any())
                {
                    using var fieldConn = GetDbConnection(typeof(CheckinFieldSetting));
                    await fieldConn.InsertAsync(fieldSettings);
                }

                //包含区域配置数据的签到点
                var rangeSettings = new List<CheckinRangeSetting>();
                rangeSettings.AddRange(
                    aggregates.Where(t => !t.RangeSettings.IsEmpty()).SelectMany(t => t.RangeSettings));
                using var conn = GetDbConnection(typeof(CheckinRangeSetting));
                if (rangeSettings.Any())
                {
                    await conn.InsertAsync(rangeSettings);
                }

                //包含领取传送配置数据的签到点
                var deliverySettings = aggregates.Where(t => !t.DeliverySettings.IsEmpty()).SelectMany(
                    t => t.DeliverySettings).ToList();
                if (deliverySettings.Any())
                {
                    using var deliveryConn = GetDbConnection(typeof(CheckinDeliverySetting));
                    await deliveryConn.InsertAsync(deliverySettings);
                }
                
                //包含对象字段配置数据的签到点
                var objFieldSettings = aggregates.Where(t => !t.ObjFieldSetting.IsEmpty()).SelectMany(
                    t => t.ObjFieldSetting).ToList();
                if (objFieldSettings.Any())
                {
                    //原签到点存在问题：获取现场参会者能力不好，签到点配置对象字段，值为议程Id的键名是ExhibitionAgendaId
                    //手机端获取现场参会者能力是根据AgendaId键为条件进行筛选，此处处理方式：若键名为ExhibitionAgendaId，键名为AgendaId
                    objFieldSettings.ForEach(objFieldSetting =>
                    {
                        if (objFieldSetting.FieldName == "ExhibitionAgendaId")
                        {
                            objFieldSetting.FieldName = "AgendaId";
                        }
                    });
                    using var objFieldConn = GetDbConnection(typeof(CheckinObjFieldSetting));
                    await objFieldConn.InsertAsync(objFieldSettings);
                }
            }
        }

        /// <summary>
        /// Updates the parent rows, then replaces their children: every existing child row for
        /// these ids is deleted and the current lists are inserted again. A child missing from an
        /// aggregate's lists is therefore removed from the database. Deleting must come before
        /// inserting, or the old and new rows would both remain.
        /// </summary>
        public override async Task<int> UpdateRangeAsync(List<CheckinPoint> aggregates)
        {
            var result = await base.UpdateRangeAsync(aggregates);

            if (aggregates.Any())
            {
                var ids = aggregates.Select(t => t.Id).ToList();
                //删除签到点下的字段配置、签到范围配置、领取传送配置
                await BatchDeleteSubItemsAsync(ids);
                //添加签到点下的字段配置、签到范围配置、领取传送配置
                await InsertSubItemsRangeAsync(aggregates);
            }

            // Only the count from the base update is returned; child row changes are not counted.
            return result;
        }

        /// <summary>
        /// 获取签到点对象字段配置
        /// </summary>
        /// <param name="checkinPointId">签到点Id</param>
        /// <returns></returns>
        public IEnumerable<CheckinObjFieldSetting> GetCheckinObjFieldSetting(string checkinPointId)
        {
            // Synchronous read of the object field settings for one point. Unlike GetDetailAsync,
            // it queries whatever the point's range type is.
            using var conn = GetDbConnection(typeof(CheckinObjFieldSetting));
            var predicate = Predicates.Field<CheckinObjFieldSetting>(t => t.CheckinPointId, Operator.Eq, checkinPointId);
            return conn.GetList<CheckinObjFieldSetting>(predicate).ToList();
        }
    }
}
