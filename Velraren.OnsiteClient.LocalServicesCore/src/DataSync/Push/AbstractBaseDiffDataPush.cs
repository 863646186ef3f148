/*
 * Uploads pending entities of type T page by page. PushAsync reads the pending count, fetches
 * pages through ISupportUploadRepository and hands each page to the subclass's InternalPushAsync.
 * A page is marked uploaded only when InternalPushAsync returns true. A thrown exception is logged
 * and counted as a failed page, so the remaining pages are still tried. The returned list holds
 * only the entities marked uploaded during this call.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Push
{
    /// <summary>
    /// 差量数据上传基类：分页取出需要上传的记录，上传成功后标记为已上传
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class AbstractBaseDiffDataPush<T> where T : BaseBventSupportUploadEntity
    {
        protected AbstractBaseDiffDataPush(ISupportUploadRepository<T> repository)
        {
            Repository = repository;
        }

        public ISupportUploadRepository<T> Repository { get; }

        /// <summary>
        /// 每次上传的记录数
        /// </summary>
        public int PageSize { get; set; } = 500;

        /// <summary>
        /// 推送数据
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns>上传成功的记录</returns>
        public virtual async Task<List<T>> PushAsync(string bventId)
        {
            var result = new List<T>();
            var count = await Repository.GetNeedUploadEntitiesCountAsync(bventId);
            if (count <= 0)
            {
                return result;
            }

            // Ceiling division, so PageSize must be positive. With 1201 pending and PageSize 500,
            // 1201 / 500 is 2 and the remainder 201 adds one page, giving 3.
            var pageCount = count / PageSize + (count % PageSize > 0 ? 1 : 0);
            //上传成功的记录不再属于待上传，失败的页留下，下一页从其后取
            var pageNo = 1;
            // The number of iterations is fixed from the count read at the start, so the loop ends
            // after pageCount pages even when every page fails.
            for (int i = 0; i < pageCount; i++)
            {
                var entities = (await Repository.GetNeedUploadEntitiesPageAsync(bventId, pageNo, PageSize))?.ToList();
                // An empty or null page means fewer rows are pending than were counted, so the
                // loop stops early.
                if (entities == null || !entities.Any())
                {
                    break;
                }

                bool pushed;
                try
                {
                    pushed = await InternalPushAsync(bventId, entities);
                }
                catch (Exception e)
                {
                    Logger.Error($"【上传{typeof(T).Name}】失败", e);
                    pushed = false;
                }

                if (pushed)
                {
                    // The page is marked uploaded before it is added to the result, so the result
                    // lists exactly the rows whose status was updated.
                    await Repository.UpdataUploadSuccessStatusAsync(bventId, entities);
                    result.AddRange(entities);
                }
                else
                {
                    pageNo++;
                }
            }
            return result;
        }

        /// <summary>
        /// 内部的推送服务
        /// </summary>
        protected abstract Task<bool> InternalPushAsync(string bventId, IEnumerable<T> entities);
    }
}
