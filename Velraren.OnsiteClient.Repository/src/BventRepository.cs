/*
 * Reads and writes event records (Bvent) and their child rows through Dapper and DapperExtensions.
 * It covers a paged list of main events, detail loads that attach registration fields (and
 * exhibitor fields for exhibitions), and batch saves of fields and attendee types. Child tables
 * are reached through BaseRepository<BventField, Bvent> and BaseRepository<AttendeeType, Bvent>
 * instances created inside each call. Attendee types keep their Tickets and Items lists as JSON
 * strings, serialized on save and deserialized on read. ClearAsync empties the child tables before
 * the event table itself.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using DapperExtensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    public class BventRepository : BaseRepository<Bvent>, IBventRepository
    {
        /// <summary>
        /// 主活动列表
        /// </summary>
        /// <param name="topOrgId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="isNewest"></param>
        /// <param name="keyWords"></param>
        /// <param name="bventType"></param>
        /// <returns></returns>
        public async Task<PaginatedItemsBody<Bvent>> GetMainBventListAsync(string topOrgId, int pageNo, int pageSize, bool isNewest, string keyWords, string bventType = "")
        {
            string tableName = GetTableName();

            // The base filter keeps rows of the organization that are not children and whose
            // MainBventId equals their own id, so each row returned is its own main event. The
            // type codes are written into the SQL as literals; only topOrgId and keyWords are
            // bound as parameters.
            StringBuilder where = new StringBuilder($" where TopOrgId = @topOrgId and RelationType <> '{RelationType.Children.Code}' AND MainBventId=id");

            // A blank type or the All code adds no type filter. Standard and Exhibition both
            // accept Standard or Master relation types and are split by IndustryType, with a null
            // IndustryType counting as standard. Any other code is treated as LightEvent.
            if (!string.IsNullOrWhiteSpace(bventType) && bventType != BventType.All.Code)
            {
                //普通活动
                if (bventType == BventType.Standard.Code)
                {
                    where.Append($" and (RelationType = '{RelationType.Standard.Code}' or RelationType = '{RelationType.Master.Code}') and (IndustryType is null or IndustryType <> '{IndustryType.Exhibition.Code}') ");
                }
                //展会
                else if (bventType == BventType.Exhibition.Code)
                {
                    where.Append($" and (RelationType = '{RelationType.Standard.Code}' or RelationType = '{RelationType.Master.Code}') and IndustryType = '{IndustryType.Exhibition.Code}' ");
                }
                //简易活动
                else
                {
                    where.Append($" and RelationType = '{RelationType.LightEvent.Code}' ");
                }
            }

            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                // The % wrapping turns the LIKE into a substring match, so "expo" becomes
                // "%expo%". keyWords is passed to both queries even when blank, but the SQL only
                // refers to it when this branch has appended the clause.
                keyWords = $"%{keyWords}%";
                where.Append(" and Title like @keyWords ");
            }

            using (IDbConnection conn = GetDbConnection(typeof(Bvent)))
            {
                //需要根据TopOrgId和isNewest查询列表相关信息
                string totalCountSql = $"select count(1) from {tableName} {where}";
                // The count uses the same where clause as the page query, so the total and the
                // page agree. When the count is zero, the page query is skipped and an empty list
                // is returned.
                int count = await conn.ExecuteScalarAsync<int>(totalCountSql, new { topOrgId, keyWords });
                List<Bvent> list = new List<Bvent>();
                if (count > 0)
                {
                    // Both orderings are descending: by LastVisitTime when isNewest is set,
                    // otherwise by CreatedDate.
                    string orderBy = isNewest ? "LastVisitTime" : "CreatedDate";

                    // pageNo is counted from 1. For example, page 3 with size 20 gives offset 40,
                    // and "limit 40, 20" returns rows 41 to 60.
                    int limitStartIndex = (pageNo - 1) * pageSize;
                    string sql = $"select * from {tableName} {where} order by {orderBy} desc limit @limitStartIndex, @pageSize";
                    list = (await conn.QueryAsync<Bvent>(sql, new { topOrgId, keyWords, limitStartIndex, pageSize })).ToList();
                }
                // The body carries the full match count, while the list holds at most pageSize
                // rows.
                return new PaginatedItemsBody<Bvent>(pageNo, pageSize, count, new List<Bvent>(list));
            }
        }

        /// <summary>
        /// 根据主活动ID获取活动列表
        /// </summary>
        /// <param name="mainBventId"></param>
        /// <returns></returns>
        public async Task<List<Bvent>> GetBventListByMainBventIdAsync(string mainBventId)
        {
            // Every row sharing the main event id is returned. Under the MainBventId=id rule used
            // by the list query, this includes the main event row itself.
            string sql = $"select * from {GetTableName()} where MainBventId = @mainBventId ";

            using (IDbConnection conn = GetDbConnection(typeof(Bvent)))
            {
                return (await conn.QueryAsync<Bvent>(sql, new { mainBventId })).ToList();
            }
        }

        /// <summary>
        /// 批量更新活动的报名配置字段
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public async Task<List<BventField>> BatchSaveBventFieldsAsync(List<BventField> fields)
        {
            // Fields are saved through a repository typed on BventField and bound to Bvent, and
            // the result of BatchSaveAsync is returned as is.
            return await new BaseRepository<BventField, Bvent>().BatchSaveAsync(fields);
        }

        /// <summary>
        /// 根据ID查找对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override Bvent GetDetail(string id)
        {
            // The event is loaded through the base class, then the registration fields matching
            // its id and its own process type are attached. A null event is returned with no field
            // queries.
            Bvent bvent = base.GetDetail(id);

            if (bvent != null)
            {
                var fieldRepository = new BaseRepository<BventField, Bvent>();

                string processType = bvent.GetProcessType();

                PredicateGroup fieldGroup = GetBventFieldQueryByProcessType(bvent.Id, processType);

                //获取该活动的注册信息
                var fields = fieldRepository.GetList(fieldGroup);

                bvent.BventFields = fields.ToList();

                // Only exhibition events get a second query, for exhibitor fields. ExhibitorFields
                // is left untouched when that query finds nothing, whereas BventFields is always
                // replaced.
                if (bvent.IndustryType == IndustryType.Exhibition.Code)
                {
                    //如果是展会类型，获取展会配置字段
                    PredicateGroup exhibitorFieldGroup = GetBventFieldQueryByProcessType(bvent.Id, ProcessTypeEnum.AttendeeOrganizationExhibitors.Code);

                    var exhibitorFields = fieldRepository.GetList(exhibitorFieldGroup);

                    if (exhibitorFields != null && exhibitorFields.Any())
                    {
                        bvent.ExhibitorFields = exhibitorFields.ToList();
                    }
                }
            }
            return bvent;
        }

        public override async Task<Bvent> GetDetailAsync(string id)
        {
            // This is the async counterpart of GetDetail, with the same steps in the same order; a
            // change to one should be mirrored in the other.
            Bvent bvent = await base.GetDetailAsync(id);

            if (bvent != null)
            {
                var fieldRepository = new BaseRepository<BventField, Bvent>();

                string processType = bvent.GetProcessType();

                PredicateGroup fieldGroup = GetBventFieldQueryByProcessType(bvent.Id, processType);

                //获取该活动的注册信息
                var fields = await fieldRepository.GetListAsync(fieldGroup);

                bvent.BventFields = fields.ToList();

                if (bvent.IndustryType == IndustryType.Exhibition.Code)
                {
                    //如果是展会类型，获取展会配置字段
                    PredicateGroup exhibitorFieldGroup = GetBventFieldQueryByProcessType(bvent.Id, ProcessTypeEnum.AttendeeOrganizationExhibitors.Code);

                    var exhibitorFields = await fieldRepository.GetListAsync(exhibitorFieldGroup);

                    if (exhibitorFields != null && exhibitorFields.Any())
                    {
                        bvent.ExhibitorFields = exhibitorFields.ToList();
                    }
                }
            }
            return bvent;
        }

        /// <summary>
        /// Builds an AND of BventId equality and ProcessType equality. Callers may add predicates
        /// to the returned group's list, as GetBventFieldsAsync does for RegPathId.
        /// </summary>
        private PredicateGroup GetBventFieldQueryByProcessType(string bventId, string processType)
        {
            PredicateGroup predicateGroup = new PredicateGroup()
            {
                Operator = GroupOperator.And,
                Predicates = new List<IPredicate>()
                {
                    Predicates.Field<BventField>(t=>t.BventId, Operator.Eq, bventId),
                    Predicates.Field<BventField>(t=>t.ProcessType, Operator.Eq, processType),
                }
            };

            return predicateGroup;
        }

        /// <summary>
        /// 获取报名配置字段
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="regPathId"></param>
        /// <param name="processType"></param>
        /// <returns></returns>
        public async Task<IEnumerable<BventField>> GetBventFieldsAsync(string bventId, string regPathId = "", string processType = "")
        {
            // A blank id, or an id with no event behind it, yields an empty list rather than null.
            if (string.IsNullOrWhiteSpace(bventId))
            {
                return new List<BventField>();
            }

            // The base GetDetailAsync is called instead of the override, so the event loads
            // without its fields; this method queries the fields itself.
            Bvent bvent = await base.GetDetailAsync(bventId);

            if (bvent == null)
            {
                return new List<BventField>();
            }

            // A blank processType falls back to the event's own process type, the same one
            // GetDetailAsync uses.
            if (string.IsNullOrWhiteSpace(processType))
            {
                processType = bvent.GetProcessType();
            }

            PredicateGroup fieldGroup = GetBventFieldQueryByProcessType(bvent.Id, processType);

            var fieldRepository = new BaseRepository<BventField, Bvent>();

            // Without a regPathId, fields of every registration path for the process type are
            // returned. With one, the same group is narrowed to that path by an added predicate.
            if (string.IsNullOrWhiteSpace(regPathId))
            {
                return await fieldRepository.GetListAsync(fieldGroup);
            }
            else
            {
                fieldGroup.Predicates.Add(Predicates.Field<BventField>(t => t.RegPathId, Operator.Eq, regPathId));

                return await fieldRepository.GetListAsync(fieldGroup);
            }
        }

        public override async Task<bool> ClearAsync()
        {
            // The child tables are cleared first. The returned flag reflects only the child-table
            // result, not the outcome of the base clear.
            var cleared = await ClearBventSubTables();
            await base.ClearAsync();
            return cleared;
        }

        /// <summary>
        /// 清除活动子表
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ClearBventSubTables()
        {
            // Each delete runs in its own try block, so a failure on BventField still lets
            // AttendeeType be cleared. A caught exception in either block sets the result to
            // false.
            bool cleared = true;
            using (IDbConnection conn = GetDbConnection())
            {
                //清BventField
                try
                {
                    string tableName = GetTableName(typeof(BventField));
                    string clearSql = $"delete from {tableName}";
                    await conn.ExecuteAsync(clearSql);
                }
                catch (Exception ex) { cleared = false; }

                //清AttendeeType
                try
                {
                    string tableName = GetTableName(typeof(AttendeeType));
                    string clearSql = $"delete from {tableName}";
                    await conn.ExecuteAsync(clearSql);
                }
                catch (Exception ex) { cleared = false; }
            }
            return cleared;
        }

        /// <summary>
        /// These field names are dropped before registration-path fields are saved.
        /// </summary>
        private readonly string[] removeFields = new string[] { "FirstName", "MiddleName", "LastName" };
        /// <summary>
        /// 批量更新活动的报名配置字段
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public async Task<List<RegPathField>> BatchSaveRegPathFieldsAsync(List<RegPathField> fields)
        {
            var repository = new BaseRepository<BventField, Bvent>();
            //过滤FirstName MiddleName LastName这三个字段
            List<BventField> list = fields.Cast<BventField>().Where(p => !removeFields.Contains(p.FieldName)).ToList();

            await repository.BatchSaveAsync(list);

            // The caller gets back the full input list, including any name fields that were
            // filtered out and not saved.
            return fields;
        }

        /// <summary>
        /// 批量保存活动下的嘉宾类型
        /// </summary>
        /// <param name="attendeeTypes"></param>
        /// <returns></returns>
        public async Task<List<AttendeeType>> BatchSaveAttendeeTypes(List<AttendeeType> attendeeTypes)
        {
            var repository = new BaseRepository<AttendeeType, Bvent>();

            //前端传过来的对象
            foreach (var item in attendeeTypes)
            {
                //复制 tickets items 转 ticketsStr itemsStr
                if (!item.Tickets.IsEmpty())
                {
                    // Tickets and Items are stored only through their JSON string columns. When a
                    // list is empty, its string property keeps whatever value it already had.
                    item.TicketsStr = JsonConvert.SerializeObject(item.Tickets);
                }
                if (!item.Items.IsEmpty())
                {
                    item.ItemsStr = JsonConvert.SerializeObject(item.Items);
                }

                if (item.OrganizationType != null)
                {
                    // The organization type is stored by its code alone.
                    item.OrganizationTypeCode = item.OrganizationType.Code;
                }
            }
            return await repository.BatchSaveAsync(attendeeTypes);
        }

        /// <summary>
        /// 获取当前活动（包括子活动）下所有的嘉宾类型
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<AttendeeType>> GetBventAttendeeTypesAsync(string mainBventId)
        {
            var repository = new BaseRepository<AttendeeType, Bvent>();

            IFieldPredicate predicate = Predicates.Field<AttendeeType>(t => t.BventId, Operator.Eq, mainBventId);

            var data = await repository.GetListAsync(predicate);

            // An empty result returns null instead of an empty sequence, so callers have to check
            // for null.
            if (data == null || data.IsEmpty())
                return null;

            if (!data.IsEmpty())
            {
                foreach (var item in data)
                {
                    if (!item.ItemsStr.IsNullOrWhiteSpace())
                    {
                        // Reverses the JSON mapping done by BatchSaveAttendeeTypes; both Items and
                        // Tickets are read back as lists of AttendeeTypeItem.
                        item.Items = JsonConvert.DeserializeObject<List<AttendeeTypeItem>>(item.ItemsStr);
                    }

                    if (!item.TicketsStr.IsNullOrWhiteSpace())
                    {
                        item.Tickets = JsonConvert.DeserializeObject<List<AttendeeTypeItem>>(item.TicketsStr);
                    }
                }
            }

            //按照创建日期正序排列，这样可以保证前端取到第一个做默认值
            return data.ToList().OrderBy(x => x.CreatedDate);
        }

        /// <summary>
        /// 获取嘉宾类型
        /// </summary>
        /// <param name="attendeeTypeId"></param>
        /// <returns></returns>
        public async Task<AttendeeType> GetBventAttendeeTypeByIdAsync(string attendeeTypeId)
        {
            var repository = new BaseRepository<AttendeeType, Bvent>();
            // A missing id gives null, which is returned without any deserialization.
            var attendeeType = await repository.GetAsync(attendeeTypeId);

            if (attendeeType != null)
            {
                if (!attendeeType.ItemsStr.IsNullOrWhiteSpace())
                {
                    attendeeType.Items = JsonConvert.DeserializeObject<List<AttendeeTypeItem>>(attendeeType.ItemsStr);
                }
                if (!attendeeType.TicketsStr.IsNullOrWhiteSpace())
                {
                    attendeeType.Tickets = JsonConvert.DeserializeObject<List<AttendeeTypeItem>>(attendeeType.TicketsStr);
                }
            }
            return attendeeType;
        }

        /// <summary>
        /// 更新活动的最近访问时间
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="visitTime"></param>
        /// <returns></returns>
        public async Task<bool> UpdateLastVisitTimeAsync(string bventId, DateTime visitTime)
        {
            // The whole record is loaded and written back with the new time. The method returns
            // false when no event has this id, otherwise the result of UpdateAsync.
            // GetMainBventListAsync sorts by this time when isNewest is set.
            var bvent = await GetAsync(bventId);
            if (bvent != null)
            {
                bvent.LastVisitTime = visitTime;
                return await base.UpdateAsync(bvent);
            }
            return false;
        }

        /// <summary>
        /// Events whose LastVisitTime is not later than this fixed threshold are treated as never
        /// visited by GetVisitedBventsAsync.
        /// </summary>
        private static readonly DateTime DefaultMinVisitTime = new DateTime(2000, 1, 1);
        /// <summary>
        /// 获取已经访问过的活动
        /// </summary>
        /// <param name="topOrgId"></param>
        /// <returns></returns>
        public async Task<List<Bvent>> GetVisitedBventsAsync(string topOrgId)
        {
            // Both conditions are ANDed: the event belongs to topOrgId and its LastVisitTime is
            // strictly greater than DefaultMinVisitTime.
            List<IPredicate> predicates = new List<IPredicate>()
            {
                Predicates.Field<Bvent>(t=>t.TopOrgId, Operator.Eq, topOrgId),
                Predicates.Field<Bvent>(t=>t.LastVisitTime, Operator.Gt, DefaultMinVisitTime)
            };

            var predicateGroup = new PredicateGroup()
            {
                Operator = GroupOperator.And,
                Predicates = predicates
            };

            return (await this.GetListAsync(predicateGroup)).ToList();
        }
    }
}
