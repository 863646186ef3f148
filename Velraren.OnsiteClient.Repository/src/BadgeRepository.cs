/*
 * Stores and loads badge templates in SQLite through Dapper and DapperExtensions, together with
 * their child rows: papers, the layers on each paper, and template conditions. Reads go from the
 * template to its papers to their layers, plus the conditions, and attach the children to the
 * parent objects in memory. Writes go in the same order, and deletes go the other way, from layers
 * to papers, then conditions, then the template row. Batch saving first deletes each template
 * through DeleteBadgeTemplate, which loads it with GetBadgeTemplate. SaveBadgeTemplate also uses
 * GetBadgeTemplate to find papers and layers that are no longer present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using DapperExtensions;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 徽章仓储
    /// </summary>
    public class BadgeRepository : BaseRepository<Badge>, IBadgeRepository, IRepository<Badge>
    {
        /// <summary>
        /// 清空所有的徽章数据
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ClearAsync()
        {
            // One connection serves all four deletes, and it is disposed when the block ends.
            using (var conn = GetDbConnection())
            {
                // Each delete has its own try block, so a failure on one table does not stop the
                // later ones. The method returns true whatever happens to the individual deletes.
                try
                {
                    // Layers are removed before papers, and papers before templates, so no child
                    // rows are left referring to a deleted parent.
                    var tableName2 = GetTableName(typeof(BadgePaperDetail));
                    var sql2 = $"delete from {tableName2}";
                    await conn.ExecuteAsync(sql2);
                }
                catch (Exception)
                {
                    //ignore
                }
                try
                {
                    var tableName21 = GetTableName(typeof(BadgePaper));
                    var sql21 = $"delete from {tableName21}";
                    await conn.ExecuteAsync(sql21);
                }
                catch (Exception)
                { }
                try
                {
                    var tableName22 = GetTableName(typeof(BadgeTemplate));
                    var sql22 = $"delete from {tableName22}";
                    await conn.ExecuteAsync(sql22);
                }
                catch (Exception)
                { }
                try
                {
                    var tableName23 = GetTableName(typeof(BadgeTempCondition));
                    var sql23 = $"delete from {tableName23}";
                    await conn.ExecuteAsync(sql23);
                }
                catch (Exception)
                { }
                return true;
            }
        }

        /// <summary>
        /// 获取当前活动下所有的徽章模板列表
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<BadgeTemplate>> GetBventBadgetTemplatesAsync(string bventId, string keywords = "")
        {
            //1、构建获取徽章模板集合的sql语句
            var predicates = new List<IPredicate>();
            // Only templates of the given bvent that are not soft-deleted match; both conditions
            // are joined with AND below.
            predicates.Add(Predicates.Field<BadgeTemplate>(t => t.BventId, Operator.Eq, bventId));
            predicates.Add(Predicates.Field<BadgeTemplate>(t => t.IsDeleted, Operator.Eq, false));
            var predicateGroup = new PredicateGroup()
            {
                Operator = GroupOperator.And,
                Predicates = predicates,
            };

            //2、获取徽章模板集合
            using var conn = GetDbConnection(typeof(BadgeTemplate));
            var results = new List<BadgeTemplate>();
            // Passing true sorts by CreatedDate in ascending order.
            var sorts = new[] { Predicates.Sort<BadgeTemplate>(t => t.CreatedDate, true) };
            if (string.IsNullOrWhiteSpace(keywords))
            {
                results.AddRange(await conn.GetListAsync<BadgeTemplate>(predicateGroup, sorts));
            }
            else
            {
                // The keyword goes into the LIKE as given, with no wildcards added, so any partial
                // matching depends on the wildcards the caller puts into the string.
                var field = Predicates.Field<BadgeTemplate>(t => t.Title, Operator.Like, keywords);
                predicateGroup.Predicates.Add(field);
                results.AddRange(await conn.GetListAsync<BadgeTemplate>(predicateGroup, sorts));
            }

            // When no template matches, the child queries are skipped and an empty list is
            // returned.
            if (results.Any())
            {
                // Dapper expands "in @ids" into one parameter per element, so all matching
                // templates are covered by a single query.
                var ids = results.Select(t => t.Id);

                using var paperConn = GetDbConnection(typeof(BadgePaper));
                // The columns are listed by name, so only these fields are filled on each
                // BadgePaper; the Layers are filled below.
                var papers = await paperConn.QueryAsync<BadgePaper>(
                    @"select Id, BventId, TemplateId, `Type`, Width, Height, BgImagePath, 
                    IsShowBgImage, AiFilePath, Version from BadgePaper where TemplateId in @ids", new { ids });

                if (papers.Any())
                {
                    var paperIds = papers.Select(t => t.Id);
                    using var detailConn = GetDbConnection(typeof(BadgePaperDetail));
                    // All layers of all loaded papers come back in one query and are split per
                    // paper in memory, which avoids one query per paper.
                    var details = await detailConn.QueryAsync<BadgePaperDetail>(
                        @"select Id, BventId, PaperId, Rotate, RotateCenter, Name, Text, Left, Top,
                            Width, Height, Font, TextAlign, ImagePath, FontColorArgb, EnableExtendUrl, ExtendUrl, IsAutoFontSize, Type, MinFontSize 
                        from BadgePaperDetail where PaperId in @paperIds",
                        new { paperIds });

                    foreach (var paper in papers)
                    {
                        // A paper with no matching layers gets an empty list, not null.
                        paper.Layers = details.Where(x => x.PaperId == paper.Id).ToList();
                        var template = results.FirstOrDefault(t => t.Id == paper.TemplateId);
                        if (template != null)
                        {
                            // Papers is created only when the first paper for a template arrives,
                            // so templates without papers keep whatever Papers value the query
                            // mapping left.
                            if (template.Papers == null)
                            {
                                template.Papers = new List<BadgePaper>();
                            }
                            template.Papers.Add(paper);
                        }
                    }
                }

                // Conditions are fetched for all template ids whether or not any papers were
                // found.
                using var conditionConn = GetDbConnection(typeof(BadgeTempCondition));
                var conditions = await conditionConn.QueryAsync<BadgeTempCondition>(
                    @"select * from BadgeTempCondition where TemplateId in @ids", new { ids });
                if (conditions.Any())
                {
                    foreach (var condition in conditions)
                    {
                        var template = results.FirstOrDefault(t => t.Id == condition.TemplateId);
                        if (template != null)
                        {
                            if (template.Conditions == null)
                            {
                                template.Conditions = new List<BadgeTempCondition>();
                            }
                            template.Conditions.Add(condition);
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// 批量保存徽章模板
        /// </summary>
        /// <param name="templates"></param>
        /// <returns></returns>
        public async Task<List<BadgeTemplate>> BatchSaveBadgeTemplatesAsync(List<BadgeTemplate> templates)
        {
            //1、优先删除模板所有的旧数据
            foreach (var badgeTemplate in templates)
            {
                // DeleteBadgeTemplate loads each template and removes its layers, papers,
                // conditions and template row, so the save below does not leave old child rows
                // behind. An id with no stored template is skipped by it.
                await DeleteBadgeTemplate(badgeTemplate.Id);
            }

            //2、批量保存模板数据
            var templateRepo = new BaseRepository<BadgeTemplate, Badge>();
            // Children are saved only after all templates, in parent-to-child order. TemplateId
            // and PaperId on the child objects are stored as they already are, because nothing in
            // this method assigns them.
            await templateRepo.BatchSaveAsync(templates);

            //3、批量保存纸张数据
            var papers = templates.Where(t => t.Papers != null && t.Papers.Any()).SelectMany(t => t.Papers).ToList();
            if (papers.Any())
            {
                var paperRepo = new BaseRepository<BadgePaper, Badge>();
                await paperRepo.BatchSaveAsync(papers);

                //4、批量保存图层
                var layers = papers.Where(t => t.Layers != null && t.Layers.Any()).SelectMany(t => t.Layers).ToList();
                if (layers.Any())
                {
                    var layerRepo = new BaseRepository<BadgePaperDetail, Badge>();
                    await layerRepo.BatchSaveAsync(layers);
                }
            }

            //5、批量保存条件
            var conditions = templates.Where(t => t.Conditions != null && t.Conditions.Any()).SelectMany(t => t.Conditions).ToList();
            if (conditions.Any())
            {
                var conditionRepo = new BaseRepository<BadgeTempCondition, Badge>();
                await conditionRepo.BatchSaveAsync(conditions);
            }
            // The same list object that was passed in is returned.
            return templates;
        }

        /// <summary>
        /// 保存徽章模板
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public async Task<string> SaveBadgeTemplate(BadgeTemplate template)
        {
            // For an update the id is returned as given; for an insert it is replaced by the id
            // that InsertAsync returns.
            var resultId = template.Id;
            var saveOk = false;
            var repository = new BaseRepository<BadgeTemplate, Badge>();
            BadgeTemplate oldTemplate = null;
            if (!string.IsNullOrWhiteSpace(template.Id))
            {
                // The stored version is loaded before the update so its papers and layers can be
                // compared with the new ones at the end.
                oldTemplate = await GetBadgeTemplate(template.Id);
                saveOk = await repository.UpdateAsync(template);
            }
            else
            {
                var id = await repository.InsertAsync(template);
                resultId = id;
                // An insert counts as successful only when a non-blank id comes back.
                saveOk = !string.IsNullOrWhiteSpace(resultId);
            }
            //保存模板条件
            if (saveOk)
            {
                // On an update, all stored conditions of the template are deleted by TemplateId
                // and then rewritten from template.Conditions. Sending an empty or null list
                // therefore leaves the template with no conditions.
                if (oldTemplate != null)
                {
                    var conditionTableName = DbConnectionFactory.GetTableName<BadgeTempCondition>();
                    var deleteSql = $"delete from {conditionTableName} where TemplateId = @templateId ";
                    var conditionRepository = new BaseRepository<BadgeTempCondition, Badge>();
                    await conditionRepository.ExecuteScalarAsync<int>(deleteSql, new { templateId = template.Id });
                }

                if (template.Conditions != null && template.Conditions.Any())
                {
                    var conditionRepository = new BaseRepository<BadgeTempCondition, Badge>();
                    await conditionRepository.BatchSaveAsync(template.Conditions);
                }
            }

            //保存徽章纸张和纸张明细
            if (saveOk && template.Papers != null && template.Papers.Any())
            {
                var paperRepository = new BaseRepository<BadgePaper, Badge>();
                foreach (var item in template.Papers)
                {
                    // Each paper is linked to template.Id. Papers with an id are updated and
                    // papers without one are inserted, and the new id is written back onto the
                    // object.
                    item.TemplateId = template.Id;
                    if (!string.IsNullOrWhiteSpace(item.Id))
                    {
                        // saveOk is reassigned for every paper, so a failed paper skips only its
                        // own layers, and its value after the loop reflects the last paper or
                        // layer written.
                        saveOk = await paperRepository.UpdateAsync(item);
                    }
                    else
                    {
                        var itemId = await paperRepository.InsertAsync(item);
                        item.Id = itemId;
                        saveOk = !string.IsNullOrWhiteSpace(item.Id);
                    }

                    if (saveOk && item.Layers != null && item.Layers.Any())
                    {
                        var layerRepository = new BaseRepository<BadgePaperDetail, Badge>();
                        foreach (var detail in item.Layers)
                        {
                            // Each layer is linked to its paper's id, including an id just
                            // assigned by the insert above.
                            detail.PaperId = item.Id;
                            if (!string.IsNullOrWhiteSpace(detail.Id))
                            {
                                saveOk = await layerRepository.UpdateAsync(detail);
                            }
                            else
                            {
                                var detailId = await layerRepository.InsertAsync(detail);
                                detail.Id = detailId;
                                saveOk = !string.IsNullOrWhiteSpace(detail.Id);
                            }
                        }
                    }
                }
            }

            //7、如果是修改模板，则要判断是否有修改过纸张或图层，如果有，则要尝试删除旧的纸张

            var delElements = new List<BadgePaperDetail>();
            if (oldTemplate != null)
            {
                if (oldTemplate.Papers != null && oldTemplate.Papers.Any())
                {
                    // A stored paper is dropped when its id does not appear among the new papers,
                    // or when the new template has no papers at all. For example, with stored
                    // papers A and B and new paper A, B is deleted and B's stored layers are
                    // queued for deletion.
                    var delPapers = oldTemplate.Papers.Where(t => template.Papers == null || template.Papers.All(p => p.Id != t.Id));
                    if (delPapers.Any())
                    {
                        await new BaseRepository<BadgePaper, Badge>().BatchDeleteAsync(delPapers.Select(t => t.Id).ToList());
                        delElements.AddRange(delPapers.SelectMany(t => t.Layers ?? new List<BadgePaperDetail>()));
                    }
                }
                //删除旧有的装饰元素
                if (oldTemplate.Papers != null && oldTemplate.Papers.Any() && oldTemplate.Papers.Any(t =>
                template.Papers != null && template.Papers.Any(p => p.Id == t.Id)))
                {
                    // This step runs only when at least one stored paper is kept. Every stored
                    // layer whose id is missing from the new layers of all papers is queued. For
                    // example, if kept paper A had layers L1 and L2 and now has only L1, L2 is
                    // deleted.
                    var newElements = template.Papers?.SelectMany(t => t.Layers ?? new List<BadgePaperDetail>());
                    var oldElements = oldTemplate.Papers?
                        .SelectMany(t => t.Layers ?? new List<BadgePaperDetail>());
                    delElements.AddRange(oldElements
                        .Where(t => newElements.All(e => e.Id != t.Id)));
                }

                // All collected layers are removed in one batch, after the new rows are written.
                if (delElements.Any())
                {
                    await new BaseRepository<BadgePaperDetail, Badge>()
                      .BatchDeleteAsync(delElements.Select(t => t.Id).ToList());
                }
            }
            // The id is returned even when a later paper or layer write failed; saveOk does not
            // affect it.
            return resultId;
        }

        /// <summary>
        /// 删除徽章模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public async Task<bool> DeleteBadgeTemplate(string templateId)
        {
            // The method stays false and nothing is deleted when no template with this id is
            // found.
            var result = false;
            var template = await GetBadgeTemplate(templateId);
            if (template != null)
            {
                //删除徽章明细数据
                if (template.Papers != null && template.Papers.Any())
                {
                    // The paper ids come from the loaded template, so only papers whose TemplateId
                    // matches this template are affected.
                    var paperIds = template.Papers.Select(x => x.Id);
                    if (paperIds.Any())
                    {
                        // Layers are deleted before their papers, each through its own short-lived
                        // connection. The number of rows affected is not read.
                        using (var conn = GetDbConnection())
                        {
                            var layerTableName = DbConnectionFactory.GetTableName<BadgePaperDetail>();
                            var sql = $"delete from {layerTableName} where PaperId in @paperIds";
                            await conn.ExecuteScalarAsync<int>(sql, new { paperIds });
                        }
                        using (var conn = GetDbConnection())
                        {
                            var paperTableName = DbConnectionFactory.GetTableName<BadgePaper>();
                            var sql = $"delete from {paperTableName} where Id in @paperIds";
                            await conn.ExecuteScalarAsync<int>(sql, new { paperIds });
                        }
                    }
                }
                //删除模版条件
                if (template.Conditions != null && template.Conditions.Any())
                {
                    // Conditions are deleted by their own ids as loaded, not by TemplateId.
                    var conditionIds = template.Conditions.Select(x => x.Id);
                    if (conditionIds.Any())
                    {
                        using (var conn = GetDbConnection())
                        {
                            var conditionTableName = DbConnectionFactory.GetTableName<BadgeTempCondition>();
                            var sql = $"delete from {conditionTableName} where id in @conditionIds";
                            await conn.ExecuteScalarAsync<int>(sql, new { conditionIds });
                        }
                    }
                }
                //删除模板
                var repository = new BaseRepository<BadgeTemplate, Badge>();
                // The result of deleting the template row itself is the return value; the earlier
                // child deletes do not change it.
                return await repository.DeleteAsync(templateId);
            }
            return result;
        }

        /// <summary>
        /// 获取徽章模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public async Task<BadgeTemplate> GetBadgeTemplate(string templateId)
        {
            // A null template from GetAsync means the id is unknown, and null is returned without
            // loading any children.
            var repository = new BaseRepository<BadgeTemplate, Badge>();
            var template = await repository.GetAsync(templateId);

            if (template != null)
            {
                //加载徽章纸张关联数据
                var predicate = Predicates.Field<BadgePaper>(x => x.TemplateId, Operator.Eq, templateId);
                var paperRepo = new BaseRepository<BadgePaper, Badge>();
                // Papers are matched on TemplateId through a DapperExtensions predicate.
                var papers = await paperRepo.GetListAsync(predicate);
                if (papers.Any())
                {
                    // Papers and Conditions are set only when rows exist, so otherwise they keep
                    // whatever GetAsync produced.
                    template.Papers = papers.ToList();
                    var paperIds = papers.Select(t => t.Id);
                    //2、获取纸张明细
                    using var conn = GetDbConnection(typeof(BadgePaperDetail));
                    // This uses the same explicit column list and single "in @paperIds" query as
                    // the list loader, and groups the layers per paper in memory.
                    var details = await conn.QueryAsync<BadgePaperDetail>(
                        @"select Id, BventId, PaperId, Rotate, RotateCenter, Name, Text, Left, Top,
                            Width, Height, Font, TextAlign, ImagePath, FontColorArgb, EnableExtendUrl, ExtendUrl, IsAutoFontSize, Type, MinFontSize
                        from BadgePaperDetail where PaperId in @paperIds",
                        new { paperIds });
                    foreach (var paper in template.Papers)
                    {
                        paper.Layers = details.Where(x => x.PaperId == paper.Id).ToList();
                    }
                }
                //加载徽章条件关联数据
                using var conn2 = GetDbConnection(typeof(BadgeTempCondition));
                var predicate2 = Predicates.Field<BadgeTempCondition>(x => x.TemplateId, Operator.Eq, templateId);
                var conditionRepo = new BaseRepository<BadgeTempCondition, Badge>();
                // Conditions are matched on TemplateId and loaded through a separate repository
                // instance.
                var conditions = await conditionRepo.GetListAsync(predicate2);
                if (conditions.Any())
                {
                    template.Conditions = conditions.ToList();
                }
            }

            return template;
        }

        /// <summary>
        /// 更新徽章模板IsPersonCode字段值
        /// </summary>
        /// <returns></returns>
        public async Task<bool> UpdateBadgeTemplateIsPersonCodeAsync(string id, bool isPersonCode)
        {
            // A single column is changed with a direct UPDATE, so the rest of the template row and
            // its child rows are left untouched.
            using (var conn = GetDbConnection())
            {
                var tableName = DbConnectionFactory.GetTableName<BadgeTemplate>();
                var sql = $"update {tableName} " +
                "set IsPersonCode=@isPersonCode where Id=@id;";

                // Dapper binds isPersonCode and id as parameters; only the table name is placed
                // into the SQL text.
                await conn.ExecuteScalarAsync<int>(sql, new { isPersonCode = isPersonCode, id = id });
                // The method returns true even when no row has the given id, because the number of
                // rows affected is not checked.
                return true;
            }
        }
    }
}
