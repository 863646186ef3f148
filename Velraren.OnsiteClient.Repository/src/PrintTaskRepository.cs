/*
 * Persists print tasks, keeping each task's items in a separate table linked by TaskId. Insert and
 * update write the parent row through the base repository and then write the items; detail reads
 * and upload pages attach the items again. Upload queries take only tasks with NeedUpload true and
 * Status "Completed". Any change to an item or to task status recalculates the parent's printed
 * totals and sets NeedUpload to 1, so the task is queued for upload again.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using System.Linq;
using System.Data;
using DapperExtensions;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dapper;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using System;

namespace Velraren.OnsiteClient.Repository
{
    public class PrintTaskRepository : BaseSupportUploadRepository<PrintTask>, IPrintTaskRepository
    {
        public async override Task<string> InsertAsync(PrintTask aggregate)
        {
            // The id returned by the base insert is stamped onto every item, so the parent row
            // must be written first.
            var taskId = await base.InsertAsync(aggregate);
            if (!aggregate.Details.IsEmpty())
                aggregate.Details = await InsertTaskItemRangeAsync(taskId, aggregate.Details);
            return taskId;
        }

        /// <summary>
        /// Sets TaskId on every item; only items without an id get a new id and fresh created and
        /// updated times, so items that already have an id keep their original dates. All items are
        /// inserted in one call, and the same list is returned with these values filled in.
        /// </summary>
        public async Task<List<PrintTaskItem>> InsertTaskItemRangeAsync(string taskId, List<PrintTaskItem> details)
        {
            if (details.IsEmpty())
                return details;
            using (var conn = GetDbConnection(typeof(PrintTaskItem)))
            {
                foreach (var detail in details)
                {
                    detail.TaskId = taskId;
                    if (string.IsNullOrWhiteSpace(detail.Id))
                    {
                        detail.Id = IdGenerator.GenerateNew();
                        detail.CreatedDate = DateTime.Now;
                        detail.LatestUpdatedDate = DateTime.Now;
                    }
                }
                await conn.InsertAsync(details);
            }
            return details;
        }

        /// <summary>
        /// Items are deleted before parent rows; if that delete throws, false is returned and the
        /// parent table is left untouched. The base result is not checked, and true is returned
        /// once it completes.
        /// </summary>
        public async override Task<bool> ClearAsync()
        {
            using (var conn = GetDbConnection(typeof(PrintTaskItem)))
            {
                try
                {
                    var subTableName = GetTableName(typeof(PrintTaskItem));
                    await conn.ExecuteAsync($"delete from {subTableName}");
                }
                catch (Exception) { return false; }
            }
            await base.ClearAsync();
            return true;
        }

        /// <summary>
        /// Removes every item of one task; UpdateAsync calls it before reinserting so replaced
        /// items are not duplicated.
        /// </summary>
        protected async Task DeletePrintTaskDetailsAsync(string taskId)
        {
            using (var conn = GetDbConnection(typeof(PrintTaskItem)))
            {
                var subTableName = GetTableName(typeof(PrintTaskItem));
                await conn.ExecuteAsync(
                    $"delete from {subTableName} where {nameof(PrintTaskItem.TaskId)} = @taskId"
                    , new { taskId });
            }
        }

        /// <summary>
        /// Items are replaced only when the parent update succeeds and the new list has entries; an
        /// empty list leaves the stored items in place.
        /// </summary>
        public async override Task<bool> UpdateAsync(PrintTask aggregate)
        {
            if (await base.UpdateAsync(aggregate))
            {
                if (!aggregate.Details.IsEmpty())
                {
                    await DeletePrintTaskDetailsAsync(aggregate.Id);
                    aggregate.Details = await InsertTaskItemRangeAsync(aggregate.Id, aggregate.Details);
                }
                return true;
            }
            return false;
        }

        public async override Task<PrintTask> GetDetailAsync(string id)
        {
            var aggregate = await base.GetDetailAsync(id);
            if (aggregate != null)
            {
                using (var conn = GetDbConnection(typeof(PrintTaskItem)))
                {
                    // Items are loaded by TaskId and assigned to the aggregate, replacing whatever
                    // Details it held.
                    aggregate.Details = (await conn.GetListAsync<PrintTaskItem>(Predicates.Field<PrintTaskItem>(t => t.TaskId, Operator.Eq, id))).ToList();
                }
            }
            return aggregate;
        }

        public async override Task<IEnumerable<PrintTask>> GetNeedUploadEntitiesPageAsync(string bventId, int pageNo, int pageSize)
        {
            var bventPredicate = Predicates.Field<PrintTask>(t => t.BventId, Operator.Eq, bventId);
            var needUploadPredicate = Predicates.Field<PrintTask>(t => t.NeedUpload, Operator.Eq, true);
            var statusPredicate = Predicates.Field<PrintTask>(t => t.Status, Operator.Eq, "Completed");
            var groupPredicate = new PredicateGroup { Operator = GroupOperator.And, Predicates = new List<IPredicate>() { bventPredicate, needUploadPredicate, statusPredicate } };
            IEnumerable<PrintTask> result;
            using (var conn = GetDbConnection())
            {
                // pageNo is 1-based, and GetPageAsync takes a 0-based page index, so pageNo 1
                // reads page 0.
                result = await conn.GetPageAsync<PrintTask>(groupPredicate, new[] { DefaultSort }, pageNo - 1, pageSize);
            }

            if (result.Any())
            {
                // Items for the whole page are fetched in one query, since Dapper expands "in
                // @ids" into one parameter per id, and are then matched to their tasks in memory.
                var ids = result.Select(t => t.Id);
                using (var conn = GetDbConnection(typeof(PrintTaskItem)))
                {
                    var tableName = GetTableName(typeof(PrintTaskItem));

                    var subTableItems = await conn.QueryAsync<PrintTaskItem>($"select * from {tableName} where TaskId in @ids", new { ids });

                    foreach (var item in result)
                    {
                        item.Details = subTableItems.Where(t => t.TaskId == item.Id).ToList();
                    }
                }
            }
            return result;
        }

        public async override Task<int> GetNeedUploadEntitiesCountAsync(string bventId)
        {
            var bventPredicate = Predicates.Field<PrintTask>(t => t.BventId, Operator.Eq, bventId);
            var needUploadPredicate = Predicates.Field<PrintTask>(t => t.NeedUpload, Operator.Eq, true);
            var statusPredicate = Predicates.Field<PrintTask>(t => t.Status, Operator.Eq, "Completed");
            var groupPredicate = new PredicateGroup { Operator = GroupOperator.And, Predicates = new List<IPredicate>() { bventPredicate, needUploadPredicate, statusPredicate } };
            using (var conn = GetDbConnection())
            {
                // The count uses the same three conditions as the upload page, so the two agree.
                return await conn.CountAsync<PrintTask>(groupPredicate);
            }
        }

        /// <summary>
        /// Sets the update time, writes the item, and recalculates its task's totals; because of
        /// the &amp;&amp; short circuit, the totals are recalculated only when the item update
        /// returns true.
        /// </summary>
        public async Task<bool> UpdatePrintTaskItemAsync(PrintTaskItem detail)
        {
            detail.LatestUpdatedDate = DateTime.Now;

            using (var conn = GetDbConnection(typeof(PrintTaskItem)))
            {
                var entity = await conn.GetAsync<PrintTaskItem>(detail.Id);

                var result = await conn.UpdateAsync(detail);
                return result && await UpdatePrintTaskPrintedCountAsync(new List<string>() { detail.TaskId });
            }
        }

        public async Task<PaginatedItemsBody<PrintTask>> GetPaginatedPringTasksAsync(string bventId, int pageIndex, int pageSize)
        {
            var bventPredicate = Predicates.Field<PrintTask>(t => t.BventId, Operator.Eq, bventId);

            // Tasks are sorted by creation date, newest first.
            var sort = new List<ISort>() { Predicates.Sort<PrintTask>(p => p.CreatedDate, false) };

            using (var conn = GetDbConnection())
            {
                var result = await conn.GetPageAsync<PrintTask>(bventPredicate, sort, pageIndex - 1, pageSize);

                // The total counts every task of the event, whatever page was read.
                var totalCount = await conn.CountAsync<PrintTask>(bventPredicate);

                return new PaginatedItemsBody<PrintTask>(pageIndex, pageSize, totalCount, new List<PrintTask>(result));
            }
        }


        public async Task<bool> BatchUpdatePrintTaskStatusAsync(string bventId, List<string> taskIds, string status)
        {
            using (var conn = GetDbConnection())
            {
                var tableName = GetTableName(typeof(PrintTask));
                // Totals are recalculated only when the status update touched at least one row.
                return await conn.ExecuteAsync($"update {tableName} set Status = @status where Id in @taskIds" , new { taskIds = taskIds, status }) > 0
                    && await UpdatePrintTaskPrintedCountAsync(taskIds);
            }
        }
        
        public async Task<bool> UpdatePrintTaskPrintedCountAsync(List<string> taskIds)
        {
            var tableName = GetTableName(typeof(PrintTask));
            var detailTableName = GetTableName(typeof(PrintTaskItem));

            // Correlated subqueries recompute each listed task from its items. Take items with
            // PrintCount 2, null and 1 for attendees A, B and A: PrintedCount is 3, since null
            // counts as 0, and PrintedAttendeeCount is 1, since only A has PrintCount > 0. A task
            // with no printed items gets NULL rather than 0 from the sum and count subqueries.
            var sql = $@"update {tableName} set PrintedCount = (select sum(ifnull(PrintCount, 0)) as PrintedCount from {detailTableName} d where {tableName}.Id = d.TaskId),
                        PrintedAttendeeCount = (select count(distinct AttendeeId) as PrintedAttendeeCount from {detailTableName} d where {tableName}.Id = d.TaskId and d.PrintCount > 0 group by TaskId),
                        LastPrintTime = (select max(LastPrintTime) from {detailTableName} d where {tableName}.Id = d.TaskId),
                        NeedUpload = 1
                        where Id in @taskIds";

            using (var conn = GetDbConnection())
            {
                // Returns true when at least one task row was updated.
                return await conn.ExecuteAsync(sql, new { taskIds }) > 0;
            }
        }
    }
}
