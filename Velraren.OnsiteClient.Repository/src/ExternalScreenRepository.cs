/*
 * Persists a screen style template aggregate together with its pages, each page's elements and one
 * optional check-in setting, spread across four tables. The main row goes through the inherited
 * base repository. Child rows go through separate BaseRepository instances for each child type, or
 * through raw Dapper SQL on connections obtained per type. Writes save the template first and then
 * the children, copying keys down the tree; reads fetch templates first and then attach children
 * in memory by matching those keys. Deletes remove elements before pages, because element rows are
 * found through their page's TemplateId.
 */
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 外部屏幕模板仓储实现
    /// </summary>
    public class ExternalScreenRepository : BaseRepository<ScreenStyleTemplate>, IExternalScreenRepository
    {
        /// <summary>
        /// 插入时级联保存 Pages → Elements，以及 CheckinSetting。
        /// </summary>
        public override async Task<string> InsertAsync(ScreenStyleTemplate aggregate)
        {
            // The base insert yields the new template key; a blank result means nothing was
            // stored, so no child rows are written.
            var id = await base.InsertAsync(aggregate);
            if (string.IsNullOrWhiteSpace(id))
            {
                return id;
            }

            if (!aggregate.Pages.IsEmpty())
            {
                foreach (var page in aggregate.Pages)
                {
                    // Every page is linked to the new template before the pages are inserted.
                    page.TemplateId = id;
                }

                var pageRepository = new BaseRepository<ScreenPage, ScreenStyleTemplate>();
                await pageRepository.InsertRangeAsync(aggregate.Pages);

                var pageElements = new List<ScreenPageElement>();
                foreach (var page in aggregate.Pages)
                {
                    if (page.Elements.IsEmpty()) continue;
                    foreach (var element in page.Elements)
                    {
                        // Elements take their PageId from the page after the page insert has run,
                        // and their BventId from the page rather than from the template.
                        element.PageId = page.Id;
                        element.BventId = page.BventId;
                    }
                    pageElements.AddRange(page.Elements);
                }

                var elementRepository = new BaseRepository<ScreenPageElement, ScreenStyleTemplate>();
                await elementRepository.InsertRangeAsync(pageElements);
            }

            if (aggregate.CheckinSetting != null)
            {
                aggregate.CheckinSetting.BventId = aggregate.BventId;
                // The setting is linked through aggregate.Id rather than the returned id, and it
                // is written independently of pages and elements.
                aggregate.CheckinSetting.ScreenTemplateId = aggregate.Id;
                var settingRepository = new BaseRepository<ScreenCheckinSetting, ScreenStyleTemplate>();
                await settingRepository.InsertAsync(aggregate.CheckinSetting);
            }

            return id;
        }

        /// <summary>
        /// 批量保存（覆盖父方法）：先用父类方案保存主表，再删除旧的明细数据并保存新的从表数据。
        /// </summary>
        public override async Task<List<ScreenStyleTemplate>> BatchSaveAsync(List<ScreenStyleTemplate> aggregates)
        {
            // The main rows are saved first; the child saves below keep whatever TemplateId,
            // PageId and ScreenTemplateId the objects already carry, since no keys are assigned in
            // this method.
            var result = await base.BatchSaveAsync(aggregates);

            if (aggregates.Any())
            {
                // Old children of every saved template are deleted before the new ones are
                // written, so a page dropped from an aggregate does not linger. With an empty list
                // nothing is deleted or saved.
                await DeleteDetailTablesAsync(aggregates.Select(t => t.Id));

                // Null Pages or Elements lists count as empty. pages is a deferred query that runs
                // again at each use; it only flattens existing lists, so each run yields the same
                // page objects.
                var pages = aggregates.SelectMany(t => t.Pages ?? new List<ScreenPage>());
                if (pages.Any())
                {
                    var pageRepository = new BaseRepository<ScreenPage, ScreenStyleTemplate>();
                    await pageRepository.BatchSaveAsync(pages.ToList());
                    var elements = pages.SelectMany(t => t.Elements ?? new List<ScreenPageElement>()).ToList();
                    if (elements.Any())
                    {
                        var elementRepository = new BaseRepository<ScreenPageElement, ScreenStyleTemplate>();
                        await elementRepository.BatchSaveAsync(elements.ToList());
                    }
                }

                // Templates without a setting are skipped; each remaining template contributes
                // exactly one setting row.
                var settings = aggregates.Where(t => t.CheckinSetting != null).Select(t => t.CheckinSetting);
                if (settings.Any())
                {
                    var settingRepository = new BaseRepository<ScreenCheckinSetting, ScreenStyleTemplate>();
                    await settingRepository.BatchSaveAsync(settings.ToList());
                }
            }
            return result;
        }

        /// <summary>
        /// 清空：除删除主表外，同步删除 Page/Element/CheckinSetting 明细表。
        /// </summary>
        public override async Task<bool> ClearAsync()
        {
            // One default connection serves all three detail deletes. Each delete runs in its own
            // try, so a failure on one table, such as a missing table when switching channel,
            // stops neither the other deletes nor the main-table clear.
            using (var conn = GetDbConnection())
            {
                try
                {
                    var tableName = GetTableName(typeof(ScreenPageElement));
                    var sql = "delete from " + tableName;
                    await conn.ExecuteAsync(sql);
                }
                catch (Exception) {/* 切换频道时，可能要删除的表中并不存在任何数据表中。 */}

                try
                {
                    var tableName = GetTableName(typeof(ScreenPage));
                    var sql = "delete from " + tableName;
                    await conn.ExecuteAsync(sql);
                }
                catch (Exception) {/* 切换频道时，可能要删除的表中并不存在任何数据表中。 */}

                try
                {
                    var tableName = GetTableName(typeof(ScreenCheckinSetting));
                    var sql = "delete from " + tableName;
                    await conn.ExecuteAsync(sql);
                }
                catch (Exception) {/* 切换频道时，可能要删除的表中并不存在任何数据表中。 */}
            }
            // The main table is cleared last, and true is returned regardless of what the base
            // clear reports.
            await base.ClearAsync();
            return true;
        }

        /// <summary>
        /// 删除当前主表中指定 ID 集合对应的详情数据。
        /// </summary>
        protected async Task<bool> DeleteDetailTablesAsync(IEnumerable<string> ids)
        {
            var tableName = GetTableName(typeof(ScreenPageElement));
            var pageTableName = GetTableName(typeof(ScreenPage));
            var settingTableName = GetTableName(typeof(ScreenCheckinSetting));

            // Elements are located through the page table, so they must be deleted while their
            // pages still exist; reversing the two deletes would leave element rows behind. Dapper
            // expands @ids into a parameter list built from the enumerable.
            var sql = $@"delete from {tableName} where PageId in(select Id from {pageTableName} where TemplateId in @ids)";
            // The page connection is obtained before the try so that finally can dispose it even
            // if the element delete throws; the same variable is reused afterwards for the setting
            // connection.
            var pageConn = GetDbConnection(typeof(ScreenPage));
            try
            {
                using (var conn = GetDbConnection(typeof(ScreenPageElement)))
                {
                    await conn.ExecuteAsync(sql, new { ids });
                }

                sql = $@"delete from {pageTableName} where TemplateId in @ids";
                await pageConn.ExecuteAsync(sql, new { ids });
            }
            finally
            {
                if (pageConn != null)
                {
                    pageConn.Dispose();
                }
            }

            pageConn = GetDbConnection(typeof(ScreenCheckinSetting));
            try
            {
                sql = $@"delete from {settingTableName} where ScreenTemplateId in @ids";
                await pageConn.ExecuteAsync(sql, new { ids });
            }
            finally
            {
                if (pageConn != null)
                {
                    pageConn.Dispose();
                }
            }
            // Any SQL failure propagates to the caller, so true is reached only after all three
            // deletes have run.
            return true;
        }

        /// <summary>
        /// 删除单个屏幕模板及其详情数据
        /// </summary>
        public override async Task<bool> DeleteAsync(string id)
        {
            // Because && short-circuits, details are deleted only when the base delete returns
            // true; otherwise the children stay and false is returned.
            return await base.DeleteAsync(id) && await DeleteDetailTablesAsync(new List<string> { id });
        }

        /// <summary>
        /// 按频道查询，支持按类型筛选；同时加载 Page/Element/CheckinSetting
        /// </summary>
        public async Task<List<ScreenStyleTemplate>> GetScreenStyleTemplatesAsync(string bventId, string screenType = "")
        {
            // The channel filter always applies. A null, empty or whitespace screenType adds no
            // type filter, and the filters are combined with AND.
            var filters = new List<IPredicate> { Predicates.Field<ScreenStyleTemplate>(t => t.BventId, Operator.Eq, bventId) };
            if (!string.IsNullOrWhiteSpace(screenType))
            {
                filters.Add(Predicates.Field<ScreenStyleTemplate>(t => t.ScreenType, Operator.Eq, screenType));
            }

            var predicateGroup = new PredicateGroup() { Operator = GroupOperator.And, Predicates = filters };
            var list = (await GetListAsync(predicateGroup)).ToList();
            if (list.Any())
            {
                // Child queries run only when at least one template matched, so they never receive
                // an empty id list from this path.
                await LoadDetailTablesAsync(list);
            }
            return list;
        }

        /// <summary>
        /// 加载主查询查处的详细数据
        /// </summary>
        private async Task LoadDetailTablesAsync(List<ScreenStyleTemplate> list)
        {
            // 查询详情数据
            var ids = list.Select(t => t.Id);
            // ids is a deferred projection of the template keys, reused by both the page query and
            // the setting query.
            var tableName = GetTableName(typeof(ScreenPage));
            var sql = $"select * from {tableName} where TemplateId in @ids";

            var conn = GetDbConnection(typeof(ScreenPage));
            List<ScreenPage> pages;
            try
            {
                var spc = new ScreenPageCombiner();
                // Pages for all templates come back in one query; their elements are then read in
                // a single query on the same page connection.
                var result = await conn.QueryAsync<ScreenPage>(sql, new { ids });
                pages = result.ToList();
                if (pages.Any())
                {
                    tableName = GetTableName(typeof(ScreenPageElement));
                    var pageIds = pages.Select(t => t.Id);
                    sql = $"select * from {tableName} where PageId in @pageIds";
                    var elements = await conn.QueryAsync<ScreenPageElement>(sql, new { pageIds });
                    // When no element rows exist, each page's Elements is left unchanged;
                    // otherwise every page gets a list, which is empty if none of the elements
                    // matched it.
                    if (elements.Any())
                    {
                        // 将从表数据指定到主表集合中
                        foreach (var page in pages)
                        {
                            page.Elements = elements.Where(t => t.PageId == page.Id).ToList();
                        }
                    }
                }
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
            }

            // Settings use their own connection, obtained after the page connection has been
            // disposed.
            var settings = new List<ScreenCheckinSetting>();
            conn = GetDbConnection(typeof(ScreenCheckinSetting));
            try
            {
                tableName = GetTableName(typeof(ScreenCheckinSetting));
                sql = $"select * from {tableName} where ScreenTemplateId in @ids ";
                var result = await conn.QueryAsync<ScreenCheckinSetting>(sql, new { ids });
                settings.AddRange(result);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
            }

            // Children are attached by key. For example, with templates A and B, pages p1 and p2
            // for A and p3 for B, A gets [p1, p2] and B gets [p3]. A template without pages gets
            // an empty list. It receives the first matching setting, or null if none matches.
            foreach (var template in list)
            {
                template.Pages = pages.Where(t => t.TemplateId == template.Id).ToList();
                template.CheckinSetting = settings.FirstOrDefault(t => t.ScreenTemplateId == template.Id);
            }
        }

        /// <summary>
        /// 详情查询：一次性加载 Page/Element/CheckinSetting
        /// </summary>
        public override async Task<ScreenStyleTemplate> GetDetailAsync(string id)
        {
            // A missing template returns null without touching the detail tables.
            var result = await base.GetDetailAsync(id);
            if (result != null)
            {
                await LoadDetailTablesAsync(new List<ScreenStyleTemplate> { result });
            }
            return result;
        }

        /// <summary>
        /// 判断指定频道下模板名称是否已存在；excludeTemplateId 为空时用于新增唯一性校验，否则用于编辑时的去重校验。
        /// </summary>
        public async Task<bool> IsExistNameAsync(string bventId, string templateName, string excludeTemplateId = "")
        {
            var p1 = Predicates.Field<ScreenStyleTemplate>(t => t.BventId, Operator.Eq, bventId);
            var p2 = Predicates.Field<ScreenStyleTemplate>(t => t.Name, Operator.Eq, templateName);
            var predicateGroup = new PredicateGroup() { Operator = GroupOperator.And, Predicates = new List<IPredicate> { p1, p2 } };
            // A blank excludeTemplateId checks every template in the channel. Otherwise the fourth
            // argument, true, negates the predicate to Id != excludeTemplateId, so the template
            // being edited does not count against its own name.
            if (!string.IsNullOrWhiteSpace(excludeTemplateId))
            {
                var p3 = Predicates.Field<ScreenStyleTemplate>(t => t.Id, Operator.Eq, excludeTemplateId, true);
                predicateGroup.Predicates.Add(p3);
            }
            var count = await GetCountAsync(predicateGroup);
            return count > 0;
        }

        /// <summary>
        /// 屏幕元素临时类对象关系组装器,主要用来组装Page其中包含的Elements
        /// </summary>
        class ScreenPageCombiner
        {
            /// <summary>
            /// Pages are keyed by Id; the first instance seen for an Id is kept and returned for
            /// later rows. page.Id must not be null, because it is used as a Dictionary key.
            /// </summary>
            private readonly Dictionary<string, ScreenPage> _pages = new Dictionary<string, ScreenPage>();

            /// <summary>
            /// Merges one joined page/element row. Repeated rows for the same page collapse onto
            /// the stored instance, and the element is appended only when it is non-null, belongs
            /// to that page and its Id is not already in the list. A null page returns null.
            /// </summary>
            public ScreenPage Combine(ScreenPage page, ScreenPageElement element)
            {
                if (page == null)
                {
                    return page;
                }

                if (!_pages.ContainsKey(page.Id))
                {
                    _pages.Add(page.Id, page);
                }

                var current = _pages[page.Id];
                if (current.Elements == null)
                {
                    current.Elements = new List<ScreenPageElement>();
                }

                if (element != null && element.PageId == current.Id && current.Elements.All(t => t.Id != element.Id))
                {
                    current.Elements.Add(element);
                }

                return current;
            }

            /// <summary>
            /// Returns a new list of the distinct pages gathered so far, each carrying its merged
            /// elements.
            /// </summary>
            public List<ScreenPage> GetCombineResult()
            {
                return _pages.Values.ToList();
            }
        }
    }
}
