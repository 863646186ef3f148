/*
 * Fetches every page of one entity type for a bvent and hands each page to a subclass to save
 * locally. PullAsync awaits page 1 itself to learn the page count, then queues pages 2 to
 * TotalPage on the pull engine. PullData retries PullAndStoreAsync, which fetches a page through
 * PullPageAsync and queues it on the store engine. StoreData then retries SavePullResultAsync and
 * appends the saved entities to a shared list. _totalCount and _storedEntities are shared by both
 * engines' callbacks and reset at the start of each PullAsync, which polls until neither engine
 * has unfinished work before returning the list.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using Velraren.OnsiteClient.AppInfrastructure.Resource;
    using Velraren.OnsiteClient.Entity;
    using Velraren.OnsiteClient.Infrastructure;
    using Velraren.OnsiteClient.Infrastructure.EventDispatch;
    using Velraren.OnsiteClient.Infrastructure.EventDispatch.EventArgs;

    /// <summary>
    /// 业务实体拉取实现
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class AbstractDataPuller<TEntity>
        where TEntity : IEntity
    {
        /// <summary>
        /// 最多同时开启3个线程
        /// </summary>
        public int PullMaxThreadCount { get; set; } = 3;

        protected int StoreMaxThreadCount { get; set; } = 1;

        /// <summary>
        /// Number of attempts StoreData makes per page; after this many failures that page's
        /// entities never reach _storedEntities.
        /// </summary>
        protected int StoreMaxRetryCount { get; set; } = 5;

        /// <summary>
        /// Number of attempts PullData makes for each queued page, which covers pages 2 onward;
        /// page 1 is fetched once by PullAsync without retry.
        /// </summary>
        protected int PullMaxRetryCount { get; set; } = 3;

        /// <summary>
        /// 每一页的大小
        /// </summary>
        public int PageSize { get; set; } = 500;

        /// <summary>
        /// 总条数
        /// </summary>
        private int _totalCount;

        /// <summary>
        /// Holds the saved entities from every stored page of the current PullAsync call; it is
        /// cleared at the start of that call and returned at its end, so the caller receives this
        /// same list instance.
        /// </summary>
        private readonly List<TEntity> _storedEntities = new List<TEntity>();

        private readonly DispatchEngine<PullParameter> _pullEngine;

        private readonly DispatchEngine<StoreParameter> _storeEngine;

        protected abstract string DataTypeDescrption { get; }

        protected abstract string DataType { get; }

        protected AbstractDataPuller()
        {
            // Pages queued on the pull engine are handed to PullData and pages queued on the store
            // engine to StoreData; the thread-count properties are read here, at construction
            // time.
            this._pullEngine = new DispatchEngine<PullParameter>(this.PullData, this.PullMaxThreadCount, 10);
            this._storeEngine = new DispatchEngine<StoreParameter>(this.StoreData, this.StoreMaxThreadCount, 10);
        }

        /// <summary>
        /// Saves one pulled page with up to StoreMaxRetryCount attempts. Progress is the stored
        /// count over _totalCount as a percentage: for example, 1500 saved of 2000 total gives
        /// 75.0, published as 75.
        /// </summary>
        private void StoreData(StoreParameter p)
        {
            int i = 0;
            while (i < this.StoreMaxRetryCount)
            {
                try
                {
                    Console.WriteLine($"[{DateTime.Now:HH:mm:ss.ffffff}]线程{System.Threading.Thread.CurrentThread.ManagedThreadId}，正在保存{this.DataTypeDescrption}数据的第{p.PageNo}页数据，本页数据有{p.PaginatedItems.RecordCount}条数据，共{p.PaginatedItems.TotalCount}条数据");

                    // Blocks this engine thread until the subclass save finishes; an exception
                    // from the save lands in the catch below and counts as one failed attempt.
                    var postData = this.SavePullResultAsync(p.BventId, p.PaginatedItems, p.LastUpdateTime).ConfigureAwait(false).GetAwaiter().GetResult();

                    // The list receives what the repository returned, not the pulled items, so its
                    // count is what PullAsync later compares against _totalCount.
                    this._storedEntities.AddRange(postData);
                    var progress = ((float)this._storedEntities.Count) / this._totalCount * 100;
                    this.PublishProgressMessage((int)progress, string.Format(ResourceVisitor.GetString("SyncDataView_Tips_ProgressMessage", "正在下载 {0} 数据..."), this.DataTypeDescrption));

                    Console.WriteLine($"[{DateTime.Now:HH:mm:ss.ffffff}]线程{System.Threading.Thread.CurrentThread.ManagedThreadId}，保存{this.DataTypeDescrption}数据的第{p.PageNo}页数据完成，进度{progress}%");

                    // On success the loop exits before the 200 ms pause; only failed attempts wait
                    // before the next try.
                    break;
                }
                catch (System.Exception ex)
                {
                    Logger.Error(ex);
                    i++;
                }

                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Fetches and queues one page, retrying up to PullMaxRetryCount times with a 100 ms pause
        /// after each failure. Wait wraps errors in an AggregateException, which the catch still
        /// handles; after the last failure the page is dropped and only the log records it.
        /// </summary>
        private void PullData(PullParameter p)
        {
            int i = 0;
            while (i < this.PullMaxRetryCount)
            {
                try
                {
                    this.PullAndStoreAsync(p).Wait();
                    break;
                }
                catch (System.Exception ex)
                {
                    Logger.Error(ex);
                    i++;
                }

                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 拉取数据
        /// </summary>
        /// <returns></returns>
        public virtual async Task<List<TEntity>> PullAsync(string bventId, DateTime? maxUpdateTime = null)
        {
            // Refuses to start while either engine still has work, since a new run would clear the
            // shared list and count that the running pages write into.
            if (this._pullEngine.NotFinishedTaskCount > 0 || this._storeEngine.NotFinishedTaskCount > 0)
            {
                throw new InvalidOperationException("后台正在自动同步，请稍后再试");
            }

            this._storedEntities.Clear();
            this._totalCount = 0;
            this.PublishProgressMessage(0, string.Format(ResourceVisitor.GetString("SyncDataView_Tips_ProgressMessage", "正在下载 {0} 数据..."), this.DataTypeDescrption));

            var p1 = new PullParameter()
            {
                BventId = bventId,
                PageNo = 1,
                PageSize = this.PageSize,
                MaxUpdateTime = maxUpdateTime,
            };

            // Page 1 is awaited directly rather than queued so that its TotalPage decides how many
            // more pages to queue; a failure here propagates to the caller.
            var first = await this.PullAndStoreAsync(p1);

            if (first != null && first.TotalPage > 1)
            {
                // For example, TotalPage 4 queues pages 2, 3 and 4; a null first page or a
                // TotalPage of 1 queues nothing.
                for (int i = 2; i <= first.TotalPage; i++)
                {
                    var p = new PullParameter()
                    {
                        BventId = bventId,
                        PageNo = i,
                        MaxUpdateTime = maxUpdateTime,
                        PageSize = this.PageSize,
                    };

                    this._pullEngine.AddNewTask(p);
                }
            }

            // Polls every 10 ms until every queued pull and store has finished; pull tasks can
            // still be adding store tasks during this wait.
            while (this._pullEngine.NotFinishedTaskCount > 0 || this._storeEngine.NotFinishedTaskCount > 0)
            {
                await Task.Delay(10);
            }

            // A mismatch, such as a page whose pull or save failed every retry, is only logged;
            // the partial list is still returned.
            if (this._storedEntities.Count != this._totalCount)
            {
                var msg = $"拉取数据{this.DataTypeDescrption}时出现总条数与实际保存数据不一致的情况，总条数为{this._totalCount}，实际保存为{this._storedEntities.Count}";
                Console.WriteLine($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.ffffff}]{msg}");
                Logger.Error(new Exception("【智能模式】" + msg));
            }

            return this._storedEntities;
        }

        /// <summary>
        /// 拉取并保存每页的数据
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private async Task<PaginatedItemsBody<TEntity>> PullAndStoreAsync(PullParameter parameter)
        {
            var paginatedItems = await this.PullPageAsync(
                parameter.BventId,
                parameter.PageNo,
                parameter.PageSize,
                parameter.MaxUpdateTime);

            // Pages that are null or have no records are never stored. The TotalCount of the
            // latest stored page replaces _totalCount, which both the progress figure and the
            // final check use.
            if (paginatedItems != null && paginatedItems.RecordCount > 0)
            {
                if (paginatedItems.TotalCount != this._totalCount)
                {
                    this._totalCount = paginatedItems.TotalCount;
                }

                var storeParameter = new StoreParameter()
                {
                    BventId = parameter.BventId,
                    PaginatedItems = paginatedItems,
                    PageNo = parameter.PageNo,
                    SessionId = parameter.SessionId,
                    LastUpdateTime = parameter.MaxUpdateTime,
                };

                this._storeEngine.AddNewTask(storeParameter);
            }

            return paginatedItems;
        }

        private class PullParameter
        {
            public PullParameter()
            {
                // Each parameter gets its own GUID, which is carried over to the StoreParameter
                // built from it.
                this.SessionId = System.Guid.NewGuid().ToString();
            }

            public string SessionId { get; set; }

            public string BventId { get; set; }

            public int PageNo { get; set; }

            public int PageSize { get; set; }

            public DateTime? MaxUpdateTime { get; set; }
        }

        private class StoreParameter
        {
            public string SessionId { get; set; }

            public string BventId { get; set; }

            public int PageNo { get; set; }

            public DateTime? LastUpdateTime { get; set; }

            public PaginatedItemsBody<TEntity> PaginatedItems { get; set; }
        }

        /// <summary>
        /// The subclass fetches one page; lastUpdateTime is the time given to PullAsync, passed
        /// through unchanged.
        /// </summary>
        protected abstract Task<PaginatedItemsBody<TEntity>> PullPageAsync(string bventId, int pageNo, int pageSize, DateTime? lastUpdateTime);

        /// <summary>
        /// The subclass saves a page and returns the entities that count toward progress and toward
        /// the final total check.
        /// </summary>
        protected abstract Task<List<TEntity>> SavePullResultAsync(string bventId, PaginatedItemsBody<TEntity> paginatedItems, DateTime? lastUpdateTime = null);

        /// <summary>
        /// 发布进度消息
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="message"></param>
        protected virtual void PublishProgressMessage(int progress, string message)
        {
            EventBus.Publish("ProgressChanged", new ProgressChangedEventArgs(progress, message));
        }

        /// <summary>
        /// 发布条数变更事件
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="entities"></param>
        protected virtual void PublishDataCountChangedEvent(string bventId, List<TEntity> entities)
        {
            EventBus.Publish("DataCountChanged", new DataCountChangedEventArgs(bventId, entities, typeof(TEntity)));
        }
    }
}
