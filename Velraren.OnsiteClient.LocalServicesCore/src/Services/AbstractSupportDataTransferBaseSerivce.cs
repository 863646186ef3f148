/*
 * Extends the base service with a data sync manager, so entity services can fetch or create the
 * diff data sync for a given bvent.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.LocalServicesCore.DataSync;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    /// <summary>
    /// 支持数据传输的基类服务，实现基本的CRUD操作
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class AbstractSupportDataTransferBaseSerivce<TEntity> : AbstractBaseService<TEntity>
        where TEntity : IEntity
    {

        /// <summary>
        /// Set by GetDataSync to the object it last returned, and replaced on every call.
        /// </summary>
        private BventDiffDataSync _currentDataSync;


        protected IBventDiffDataSyncManager DataSyncManager { get; }

        public AbstractSupportDataTransferBaseSerivce(IRepository<TEntity> repository, IBventDiffDataSyncManager dataSyncManager) : base(repository)
        {

            DataSyncManager = dataSyncManager;
        }



        /// <summary>
        /// Delegates to GetOrInitializeDataSyncAsync, passing executeNow through (false by
        /// default). It stores the result in _currentDataSync and then returns it.
        /// </summary>
        public async Task<BventDiffDataSync> GetDataSync(string bventId, bool executeNow = false)
        {
            _currentDataSync = await DataSyncManager.GetOrInitializeDataSyncAsync(bventId, executeNow);
            return _currentDataSync;
        }
    }
}
