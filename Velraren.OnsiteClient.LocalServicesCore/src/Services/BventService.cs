/*
 * Serves event data from the local repository and drives each event's background sync through the
 * manager returned by GetDataSync. Most of the Download and Execute methods share one pattern:
 * note whether the relevant sync component is enabled, stop it, run a single pull or push, and
 * restart it in finally so an exception does not leave it stopped. SwitchBventAsync either brings
 * an event's syncs up with an initial sync or stops and flushes the previous event. RefreshAsync
 * pages through the remote event list, saves each page and publishes progress.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    using Velraren.OnsiteClient.Entity;
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Infrastructure;
    using Velraren.OnsiteClient.Infrastructure.EventDispatch;
    using Velraren.OnsiteClient.Infrastructure.Extensions;
    using Velraren.OnsiteClient.LocalServicesCore.DataSync;
    using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
    using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
    using Velraren.OnsiteClient.Repository.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using global::WebApiClient;
    using WebSocketSharp;
    using MessageEventArgs = WebSocketSharp.MessageEventArgs;

    public class BventService : AbstractSupportDataTransferBaseSerivce<Bvent>, IBventService
    {
        private readonly IBventRepository _repository;
        private readonly IDataTransferStatusRepository _dataTransferStatusRepository;
        public BventService(IBventRepository repository,IDataTransferStatusRepository dataTransferStatusRepository,IBventDiffDataSyncManager dataSyncManager
            ) : base(repository, dataSyncManager)
        {
            _repository = repository;
            _dataTransferStatusRepository = dataTransferStatusRepository;
        }

        public async Task<PaginatedItemsBody<Bvent>> GetMainBventListAsync(string topOrgId, int pageNo, int pageSize, bool isNewest, string keyWords, string bventType = "")
        {
            return await _repository.GetMainBventListAsync(topOrgId, pageNo, pageSize, isNewest, keyWords, bventType);
        }

        public async Task<List<Bvent>> GetBventListByMainBventIdAsync(string mainBventId)
        {
            return await _repository.GetBventListByMainBventIdAsync(mainBventId);
        }
        /// <summary>
        /// 下载会议的自定义字段，不保存到数据库
        /// </summary>
        public async Task<List<BventField>> DownloadBventFieldsAsync(string bventId, DateTime? lastUpdateTime = null)
        {
            // Every sync method fetches the event's sync manager with the same second argument,
            // false.
            var bventDataSyncManager = await GetDataSync(bventId, false);
            // The enabled state is captured first so the component is restarted only if it was
            // running before.
            var isRuning = bventDataSyncManager.BventDataSync.Enabled;
            if (isRuning) bventDataSyncManager.BventDataSync.Stop();
            try
            {
                return await bventDataSyncManager.BventDataSync.PullBventFieldsAsync(lastUpdateTime);
            }
            finally
            {
                // Runs even when the pull throws, so the periodic sync resumes.
                if (isRuning) bventDataSyncManager.BventDataSync.Start();
            }
        }

        private async Task<List<Bvent>> SaveDownloadResultAsync(IReadOnlyCollection<Bvent> bvents)
        {
            // Returns the repository's batch-save result, which RefreshAsync appends to its
            // running list.
            return await _repository.BatchSaveAsync(bvents.ToList());
        }

        /// <summary>
        /// 下载签到方式的自定义字段，不保存到数据库
        /// </summary>
        public async Task<List<RegPathField>> DownloadRegistrationPathFieldsAsync(string bventId, DateTime? lastUpdateTime = null)
        {
            var bventDataSyncManager = await GetDataSync(bventId, false);
            var isRuning = bventDataSyncManager.BventDataSync.Enabled;
            if (isRuning) bventDataSyncManager.BventDataSync.Stop();
            try
            {
                return await bventDataSyncManager.BventDataSync.PullRegPathFieldsAsync(lastUpdateTime);
            }
            finally
            {
                if (isRuning) bventDataSyncManager.BventDataSync.Start();
            }
        }

        /// <summary>
        /// A non-blank bventId switches into that event. A blank one switches out of oldBventId.
        /// </summary>
        public async Task<bool> SwitchBventAsync(string oldBventId, string bventId)
        {
            if (!string.IsNullOrWhiteSpace(bventId))
            {
                var bventDataSyncManager = await GetDataSync(bventId, false);
                // Event data is synced alone and awaited before the delivery, template and print
                // syncs start in parallel. Only then are all periodic workers started and the
                // visit time stamped.
                await bventDataSyncManager.BventDataSync.DataSync();
                await Task.WhenAll(bventDataSyncManager.DeliveryDataSync.DataSync(), bventDataSyncManager.TemplateDataSync.DataSync(), bventDataSyncManager.PrintDataSync.DataSync());
                bventDataSyncManager.StartAll();
                await _repository.UpdateLastVisitTimeAsync(bventId, DateTime.Now);
            }
            else
            {
                var oldBventDataSyncManager = await GetDataSync(oldBventId, false);
                // Syncs are stopped before the forced push so it runs while the periodic sync is
                // stopped. Any push exception is swallowed so SwitchOutBventAsync still runs.
                oldBventDataSyncManager.StopAll();
                try
                {
                    await oldBventDataSyncManager.ExecuteForcePushAsync();
                }
                catch (Exception)
                {
                    // ignored
                }

                await DataSyncManager.SwitchOutBventAsync(oldBventId);
            }

            // Runs on both branches, so a blank bventId is also stored as the user's active event.
            return await InMemoryUserCenter.Default.RefreshCurrentUserActiveBventIdAsync(bventId);
        }

        private void WebSocketClient_OnMessage(object sender, MessageEventArgs e)
        {
            var message = e.Data;
        }

        /// <summary>
        /// 立即执行数据同步
        /// </summary>
        public async Task<bool> ExecuteDataSyncAsync(string bventId)
        {
            var bventDataSyncManager = await GetDataSync(bventId, false);
            // Whether to stop and restart everything is decided by AttendeeDataSync alone. If it
            // is stopped while other components run, nothing is stopped beforehand and nothing is
            // restarted afterwards.
            var isRuning = bventDataSyncManager.AttendeeDataSync.Enabled;
            if (isRuning) bventDataSyncManager.StopAll();
            try
            {
                // Both field pulls pass DateTime.MinValue as the last update time rather than
                // null.
                await bventDataSyncManager.BventDataSync.PullBventFieldsAsync(DateTime.MinValue); //下载会议的自定义字段，不保存到数据库
                await bventDataSyncManager.BventDataSync.PullRegPathFieldsAsync(DateTime.MinValue); //下载签到方式的自定义字段，不保存到数据库
                await bventDataSyncManager.ExecuteDataSync();
            }
            finally
            {
                if (isRuning) bventDataSyncManager.StartAll();
            }

            // Always returns true; failures reach the caller as exceptions.
            return true;
        }

        /// <summary>
        /// 立即执行人员数据同步
        /// </summary>
        public async Task<bool> ExecuteAttendeeDataSyncAsync(string bventId)
        {
            var bventDataSyncManager = await GetDataSync(bventId, false);
            var isRuning = bventDataSyncManager.AttendeeDataSync.Enabled;
            if (isRuning) bventDataSyncManager.AttendeeDataSync.Stop();
            try
            {
                await bventDataSyncManager.AttendeeDataSync.DataSync();
            }
            finally
            {
                if (isRuning) bventDataSyncManager.AttendeeDataSync.Start();
            }

            return true;
        }
        public async Task<bool> ExecuteCheckinRecordDataSyncAsync(string bventId)
        {
            var bventDataSyncManager = await GetDataSync(bventId, false);
            var isRuning = bventDataSyncManager.DeliveryDataSync.Enabled;
            if (isRuning) bventDataSyncManager.DeliveryDataSync.Stop();
            try
            {
                // Local check-in records are pushed before the server's records are pulled.
                await bventDataSyncManager.DeliveryDataSync.PushCheckinRecordsAsync(); //上传签到数据
                await bventDataSyncManager.DeliveryDataSync.PullCheckinRecordsAsync();
            }
            finally
            {
                if (isRuning) bventDataSyncManager.DeliveryDataSync.Start();
            }
            return true;
        }

        public async Task<bool> ExecutehCheckinPointDataSyncAsync(string bventId)
        {
            var bventDataSyncManager = await GetDataSync(bventId, false);
            var isRuning = bventDataSyncManager.BventDataSync.Enabled;
            if (isRuning) bventDataSyncManager.BventDataSync.Stop();
            try
            {
                await bventDataSyncManager.BventDataSync.PullCheckinPointsAsync();
            }
            finally
            {
                if (isRuning) bventDataSyncManager.BventDataSync.Start();
            }

            return true;
        }

        public async Task<bool> ExecutehScreenDataSyncAsync(string bventId)
        {
            var bventDataSyncManager = await GetDataSync(bventId, false);
            // Screen and badge template pulls both pause the same TemplateDataSync component.
            var isRuning = bventDataSyncManager.TemplateDataSync.Enabled;
            if (isRuning) bventDataSyncManager.TemplateDataSync.Stop();
            try
            {
                await bventDataSyncManager.TemplateDataSync.PullScreenTemplatesAsync();
            }
            finally
            {
                if (isRuning) bventDataSyncManager.TemplateDataSync.Start();
            }

            return true;
        }

        public async Task<bool> ExecutehBadgeSyncAsync(string bventId)
        {
            var bventDataSyncManager = await GetDataSync(bventId, false);
            var isRuning = bventDataSyncManager.TemplateDataSync.Enabled;
            if (isRuning) bventDataSyncManager.TemplateDataSync.Stop();
            try
            {
                await bventDataSyncManager.TemplateDataSync.PullBadgeTemplatesAsync();
            }
            finally
            {
                if (isRuning) bventDataSyncManager.TemplateDataSync.Start();
            }

            return true;
        }

        public async Task<bool> ClearAsync()
        {
            return await _repository.ClearAsync();
        }

        public async Task<bool> RefreshAsync(string topOrgId, string bventId = "")
        {
            var bventApi = HttpApi.Resolve<IBventApi>();
            // PageNo starts at 0 and is incremented before each request, so the first request asks
            // for page 1 with up to 100 items.
            var query = new BventsQuery { TopOrgId = topOrgId, PageNo = 0, PageSize = 100, LatestUpdatedDate = null, BventId = bventId };
            var result = new List<Bvent>();
            // Previously visited events are loaded before any clearing so their LastVisitTime can
            // be carried over to the fresh copies.
            var oldBvents = await _repository.GetVisitedBventsAsync(topOrgId);
            while (true)
            {
                query.PageNo++;
                var page = await bventApi.GetDiffPageAsync(query);

                // Local events are wiped only on the first page of a full refresh (blank bventId).
                // A single-event refresh keeps the other rows.
                if (page.PageNo == 1 && bventId.IsNullOrWhiteSpace()) //开始下载第一页数据的时候，清空本地数据，确保数据干净
                    await _repository.ClearAsync();
                if (page.RecordCount > 0)
                {
                    var bventsToSave = page.List.ToList();
                    foreach (var newBvent in page.List)
                    {
                        // Looks among items already saved from earlier pages for the same Id.
                        var existDbItem = result.FirstOrDefault(t => t.Id == newBvent.Id); //已经保存到待存数据库的列表里面的项
                        if (existDbItem != null)
                        {
                            // When the incoming copy is newer, the earlier entry is dropped from
                            // result and the newer one, saved below, takes its place.
                            if (existDbItem.LatestUpdatedDate < newBvent.LatestUpdatedDate)
                                result.Remove(existDbItem);
                            else
                                bventsToSave.Remove(existDbItem);
                        }

                        var oldBvent = oldBvents.FirstOrDefault(t => t.Id == newBvent.Id); //本地数据库存储的项
                        // Keeps the old local visit time. New events, or old ones with none, get 1
                        // January 2000.
                        newBvent.LastVisitTime =
                            oldBvent == null || oldBvent.LastVisitTime == null ? new DateTime(2000, 1, 1) : oldBvent.LastVisitTime;
                        // An event with no main event becomes its own main event.
                        if (newBvent.MainBventId.IsNullOrWhiteSpace()) newBvent.MainBventId = newBvent.Id;
                    }
                    result.AddRange(await SaveDownloadResultAsync(bventsToSave));
                    // The float cast avoids integer division. For example, 150 saved of 300 total
                    // gives 0.5 × 100 = 50.
                    var progress = ((float)result.Count / page.TotalCount) * 100;

                    // Progress events are published only for a full refresh.
                    if (bventId.IsNullOrWhiteSpace())
                    {
                        string content = string.Format(AppInfrastructure.Resource.ResourceVisitor.GetString("SyncDataView_Tips_ProgressMessage", "正在下载{0}..."),
                            AppInfrastructure.Resource.ResourceVisitor.GetString("SyncDataView_Lable_Data_Base", "会议数据"));
                        EventBus.Publish("ProgressChanged", new ProgressChangedEventArgs((int)progress, content));
                    }
                }
                // Stops once the current page reaches TotalPage. With TotalPage 3 the loop ends
                // after page 3, and with TotalPage 0 it ends after the first request.
                if (page.TotalPage <= page.PageNo)
                    break;
            }

            return true;
        }

        public async Task<IEnumerable<AttendeeType>> GetBventAttendeeTypesAsync(string mainBventId)
        {
            return await _repository.GetBventAttendeeTypesAsync(mainBventId);
        }

        public async Task<IEnumerable<BventField>> GetBventFieldsAsync(string bventId, string regPathId = "")
        {
            // Passing an empty process type means this overload filters only by registration path.
            // A call with just bventId binds to the one-parameter overload below, not to this one
            // with its default.
            return await _repository.GetBventFieldsAsync(bventId, regPathId, "");
        }

        public async Task<IEnumerable<BventField>> GetBventFieldsAsync(string bventId)
        {
            return await _repository.GetBventFieldsAsync(bventId, "", "");
        }

        public async Task<IEnumerable<BventField>> GetBventFieldsByProceeTypeAsync(
            string bventId, string processType)
        {
            // Filters by process type with an empty registration path id.
            return await _repository.GetBventFieldsAsync(bventId, "", processType);
        }

        public async Task<List<Entity.DataTransferStatus>> GetDataTransferStatusAsync(string bventId)
        {
            return await _dataTransferStatusRepository.GetBventDataTransferStatusAsync(bventId);
        }
        /// <summary>
        /// 重新与admin进行ES人员数据的同步
        /// </summary>
        /// <param name="bventId">会议ID</param>
        public async Task<ReSyncESAttendeeResponse> ReSyncESAttendeeAsync(string bventId)
        {
            ReSyncESAttendeeResponse result;
            try
            {
                var api = HttpApi.Resolve<IBventApi>();
                // Asks the server to re-sync the event's attendees in batches of 300.
                var request = new ReSyncESAttendeeRequest
                {
                    BventId = bventId,
                    BatchSize = 300
                };
                result = await api.ReSyncESAttendeeAsync(request);
                return result;
            }
            catch (Exception e)
            {
                // Any exception is logged and null is returned, so callers must handle a null
                // response.
                Logger.Error(e);
            }
            return null;
        }
        /// <summary>
        /// 同步人像照片
        /// </summary>
        /// <param name="request">同步参数</param>
        public async Task<SyncAvatarMessage> SyncAvatarAsync(SyncAvatarRequest request)
        {
            try
            {
                var api = HttpApi.Resolve<IBventApi>();
                return await api.SyncAvatarAsync(request);
            }
            catch (Exception e)
            {
                // Failures are logged and turned into a null return, as in ReSyncESAttendeeAsync.
                Logger.Error(e);
            }
            return null;
        }
    }
}
