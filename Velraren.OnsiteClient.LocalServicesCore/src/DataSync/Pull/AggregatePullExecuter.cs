/*
 * Keeps a persisted transfer status per bvent and entity type, and uses its stored maximum update
 * time as the starting point for incremental pulls. PullAsync loads or creates that status, runs
 * the wrapped puller from the given time or the stored one, then advances the stored time to the
 * newest LatestUpdatedDate returned. It publishes an event whenever anything was pulled.
 * ResetStatusAsync clears the stored time, so the next pull passes no update time to the puller.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Velraren.OnsiteClient.Entity;
    using Velraren.OnsiteClient.Infrastructure.EventDispatch;
    using Velraren.OnsiteClient.Infrastructure.Extensions;
    using Velraren.OnsiteClient.LocalServicesCore.DataSync.EventArgs;
    using Velraren.OnsiteClient.Repository.Interfaces;

    /// <summary>
    /// 业务实体实现从服务端拉取数据类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class AggregatePullExecuter<T>
        where T : IEntity
    {
        private readonly string _bventId;

        private readonly IDataTransferStatusRepository _statusRepository;

        public AbstractDataPuller<T> Puller { get; }

        /// <summary>
        /// 同步状态
        /// </summary>
        public DataTransferStatus TransferStatus { get; private set; }

        public AggregatePullExecuter(
            string bventId,
            IDataTransferStatusRepository statusRepository,
            AbstractDataPuller<T> puller)
        {
            this._bventId = bventId;

            this._statusRepository = statusRepository;

            this.Puller = puller;
        }

        /// <summary>
        /// 从云端拉取数据
        /// </summary>
        /// <param name="lastUpdateTime"></param>
        /// <returns></returns>
        public virtual async Task<List<T>> PullAsync(DateTime? lastUpdateTime = null)
        {
            // The status has to exist before the next line reads its BventId and stored update
            // time.
            this.EnsureStatusInitializedAsync();

            // 执行拉取数据
            var result = await this.Puller.PullAsync(this.TransferStatus.BventId, lastUpdateTime ?? this.TransferStatus.DownloadedDataMaxUpdateTime);

            // 刷新同步状态
            await this.RefreshStatusAsync(result);

            if (result.IsEmpty() == false)
            {
                // The event carries the caller's lastUpdateTime argument, which is null when the
                // stored time was used instead.
                EventBus.Publish("DiffDataPullCompleted", new DiffDataPullCompletedEventArgs(this._bventId, typeof(T), result, lastUpdateTime));
            }

            return result;
        }

        /// <summary>
        /// 刷新同步进度
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        protected virtual async Task RefreshStatusAsync(List<T> entities)
        {
            // For example, entities updated at 09:00 and 09:30 move the stored time to 09:30; an
            // empty result leaves the status untouched and unsaved.
            if (entities.IsEmpty() == false)
            {
                var newMaxUpdateTime = entities.Max(e => e.LatestUpdatedDate);
                this.TransferStatus.DownloadedDataMaxUpdateTime = newMaxUpdateTime;
                await this._statusRepository.UpdateAsync(this.TransferStatus);
            }
        }

        protected virtual void EnsureStatusInitializedAsync()
        {
            if (this.TransferStatus == null)
            {
                this.InitializeStatusAsync();
            }
        }

        /// <summary>
        /// Runs synchronously, blocking on the repository calls. It loads the status by bvent and
        /// the full type name of T, and inserts a new one when none exists; pullPageSize only
        /// matters for that insert.
        /// </summary>
        public void InitializeStatusAsync(int pullPageSize = 500)
        {
            // 初始化同步状态
            if (this.TransferStatus == null)
            {
                // Locking on typeof(T) serializes this lookup-and-insert across all executers of
                // the same entity type in this process.
                lock (typeof(T))
                {
                    var entityType = typeof(T).FullName;
                    this.TransferStatus = this._statusRepository.GetTransferStatusByDataTypeAsync(this._bventId, entityType).Result;

                    if (this.TransferStatus == null)
                    {
                        this.TransferStatus = new DataTransferStatus { BventId = this._bventId, DataType = entityType, DownloadPageSize = pullPageSize, };
                        this._statusRepository.InsertAsync(this.TransferStatus).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                }
            }
        }

        /// <summary>
        /// 重置数据传输状态
        /// </summary>
        /// <returns></returns>
        public async Task ResetStatusAsync()
        {
            this.EnsureStatusInitializedAsync();

            // The status is written only when a stored time actually has to be cleared.
            if (this.TransferStatus.DownloadedDataMaxUpdateTime != null)
            {
                this.TransferStatus.DownloadedDataMaxUpdateTime = null;

                await this._statusRepository.UpdateAsync(this.TransferStatus);
            }
        }
    }
}
