/*
 * Holds one BventDiffDataSync per event id and tracks which user ids are currently using each
 * event. GetOrInitializeDataSyncAsync creates the syncer on first request and records the
 * logged-in user as an owner. A "UserLogout" event or SwitchOutBventAsync removes that owner
 * again. When the last owner of an event leaves, its syncer is taken out of the map, disposed and
 * has its sync status reset. SwitchOutBventAsync additionally wipes the local repositories once no
 * owner remains. The two concurrent dictionaries are shared by all callers, and each owner list is
 * guarded by locking the list itself.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.EventArgs;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.EventHandler.EventArgs;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Push;
using Velraren.OnsiteClient.Repository.Interfaces;
using OnsiteClient.Repository;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    /// <summary>
    /// 数据同步定时任务管理器
    /// </summary>
    public class BventDiffDataSyncManager : IBventDiffDataSyncManager
    {
        /// <summary>
        /// These repositories are passed into every new BventDiffDataSync and are also cleared by
        /// SwitchOutBventAsync.
        /// </summary>
        private readonly IDataTransferStatusRepository _statusRepository;
        private readonly IBventRepository _bventRepository;
        private readonly IAttendeeRepository _attendeeRepository;
        private readonly ISkuItemRepository _skuItemRepository;
        private readonly ICheckinPointRepository _checkinPointRepository;
        private readonly ICheckinRecordRepository _checkinRecordRepository;
        private readonly ITemperatureMeasurementRecordRepository _temperatureMeasurementRecordRepository;
        private readonly IScanRecordRepository _scanRecordRepository;
        private readonly IOffLineScanRecordRepository _offLineScanRecordRepository;
        private readonly IAttendeeModifyLogRepository _attendeeModifyLogRepository;
        private readonly IAttendeeAddLogRepository _attendeeAddLogRepository;
        private readonly IPrintRecordDetailRepository _printRecordRepository;
        private readonly IPrintTaskRepository _printTaskRepository;
        private readonly IExternalScreenRepository _externalScreenRepository;
        private readonly IBadgeRepository _badgeRepository;
        private readonly ICheckinPointGroupRepository _checkinPointGroupRepository;
        private readonly IPurchaseIntentionRepository _purchaseIntentionRepository;
        private readonly IExhibitorRepository _exhibitorRepository;
        private readonly IOffLineScanRecordGroupRepository _offLineScanRecordGroupRepository;
        private readonly ICertificateReceiveRecordRepository _certificateReceiveRecordRepository;
        private readonly IScanLogRepository _scanLogRepository;

        /// <summary>
        /// 成员数据同步线程 
        /// key:展会Id
        /// value:任务线程
        /// </summary>
        private readonly ConcurrentDictionary<string, BventDiffDataSync> _dataSyncs =
            new ConcurrentDictionary<string, BventDiffDataSync>();

        /// <summary>
        /// 每个展会同步任务所属的用户ID,一个展会可能被多个账户执行登录
        /// Key:展会ID
        /// value:账户Id集合
        /// </summary>
        private readonly ConcurrentDictionary<string, List<string>> _dataSyncOwners =
            new ConcurrentDictionary<string, List<string>>();

        

        public BventDiffDataSyncManager(IDataTransferStatusRepository statusRepository, 
                                IBventRepository bventRepository,
                                IAttendeeRepository attendeeRepository,
                                ISkuItemRepository skuItemRepository,
                                IAttendeeModifyLogRepository attendeeModifyLogRepository,
                                IAttendeeAddLogRepository attendeeAddLogRepository,
                                ICheckinPointRepository checkinPointRepository,
                                ICheckinRecordRepository checkinRecordRepository,
                                ITemperatureMeasurementRecordRepository temperatureMeasurementRecordRepository,
                                IScanRecordRepository scanRecordRepository,
                                IOffLineScanRecordRepository offLineScanRecordRepository,
                                IOffLineScanRecordGroupRepository offLineScanRecordGroupRepository,
                                IPrintRecordDetailRepository printRecordRepository,
                                IPrintTaskRepository printTaskRepository,
                                ICheckinPointGroupRepository checkinPointGroupRepository, 
                                IExternalScreenRepository externalScreenRepository, 
                                IBadgeRepository badgeRepository, 
                                IExhibitorRepository exhibitorRepository,
                                IScanLogRepository scanLogRepository,
                                ICertificateReceiveRecordRepository certificateReceiveRecordRepository,
                                IPurchaseIntentionRepository purchaseIntentionRepository)
        {
            _statusRepository = statusRepository;
          
            _bventRepository = bventRepository;
            _attendeeRepository = attendeeRepository;
            _skuItemRepository = skuItemRepository;
            _attendeeModifyLogRepository = attendeeModifyLogRepository;
            _attendeeAddLogRepository = attendeeAddLogRepository;
            _checkinPointRepository = checkinPointRepository;
            _checkinRecordRepository = checkinRecordRepository;
            _temperatureMeasurementRecordRepository = temperatureMeasurementRecordRepository;
            _scanRecordRepository = scanRecordRepository;
            _printRecordRepository = printRecordRepository;
            _printTaskRepository = printTaskRepository;
            _externalScreenRepository = externalScreenRepository;
            _badgeRepository = badgeRepository;
            _checkinPointGroupRepository = checkinPointGroupRepository;
            _purchaseIntentionRepository = purchaseIntentionRepository;
            _exhibitorRepository = exhibitorRepository;
            _offLineScanRecordRepository = offLineScanRecordRepository;
            _offLineScanRecordGroupRepository = offLineScanRecordGroupRepository;
            _certificateReceiveRecordRepository = certificateReceiveRecordRepository;
            _scanLogRepository = scanLogRepository;

            // The subscription is made once per manager instance, so logouts reach this manager
            // from the moment it is constructed.
            EventBus.Subscribe<UserLogoutEventArgs>("UserLogout", HandleUserLogoutEvent);
        }

        /// <summary>
        /// async void, as the event bus expects; the publisher cannot await the owner removal or
        /// see its exceptions.
        /// </summary>
        async void HandleUserLogoutEvent(object sender, UserLogoutEventArgs args)
        {
            var bventId = args.User.ActiveBventId;
            // A user with no active event has nothing to release.
            if(string.IsNullOrWhiteSpace(bventId)) return;

            await RemoveDataTransferOwnerAsync(bventId, args.User.UserId);
        }

      

        /// <summary>
        /// Returns the existing syncer when there is one; otherwise it builds one. In both cases
        /// the current user is recorded as an owner before returning.
        /// </summary>
        public async Task<BventDiffDataSync> GetOrInitializeDataSyncAsync(string bventId,bool executeNow = false)
        {
            if (!_dataSyncs.TryGetValue(bventId, out var engine))
            {
                engine = new BventDiffDataSync(bventId,
                                              _statusRepository, 
                                              _bventRepository,
                                              _attendeeRepository,
                                              _skuItemRepository,
                                              _attendeeModifyLogRepository,
                                              _attendeeAddLogRepository,
                                              _checkinPointRepository,
                                              _checkinRecordRepository,
                                              _temperatureMeasurementRecordRepository,
                                              _scanRecordRepository,
                                              _scanLogRepository,
                                              _offLineScanRecordRepository,
                                              _offLineScanRecordGroupRepository,
                                              _printRecordRepository,
                                              _printTaskRepository,
                                              _externalScreenRepository,
                                              _badgeRepository,
                                              _exhibitorRepository,
                                              _checkinPointGroupRepository,
                                              _certificateReceiveRecordRepository,
                                              _purchaseIntentionRepository);
                // Two callers can both miss TryGetValue and build a syncer. GetOrAdd keeps only
                // the first one stored, and the loser disposes its own copy and switches to the
                // stored instance.
                var added = _dataSyncs.GetOrAdd(bventId, engine);
                if (!ReferenceEquals(added, engine))
                {
                    engine.Dispose();
                    engine = added;
                }

                // executeNow is honoured only on the creation path, including after losing the
                // race; an already-registered syncer is returned without running.
                if(executeNow)
                {
                    await engine.ExecuteDataSync();
                }
            }

            // Runs on every call, so reopening an existing event still adds the current user to
            // its owners.
            await RefreshDataTransferOwnersAsync(bventId);
            return engine;
        }

        private async Task RefreshDataTransferOwnersAsync(string bventId)
        {
            // With no logged-in user, no owner is recorded and the syncer stays unowned until
            // someone else refreshes.
            var loginUser = await InMemoryUserCenter.Default.GetCurrentUserAsync(false);
            if (loginUser != null)
            {
                if (_dataSyncOwners.TryGetValue(bventId, out var owners))
                {
                    lock (owners)
                    {
                        if (!owners.Contains(loginUser.UserId))
                        {
                            owners.Add(loginUser.UserId);
                        }
                    }
                }
                else
                {
                    // GetOrAdd may return a list another thread just inserted, so the code always
                    // works on the returned instance. The Contains check keeps each user id at
                    // most once.
                    owners = _dataSyncOwners.GetOrAdd(bventId, new List<string>());
                    lock (owners)
                    {
                        if (!owners.Contains(loginUser.UserId))
                        {
                            owners.Add(loginUser.UserId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes one user from an event's owners and tears down that event's syncer when the user
        /// was the last owner.
        /// </summary>
        private async Task RemoveDataTransferOwnerAsync(string bventId,string userId)
        {
            if (_dataSyncOwners.TryGetValue(bventId, out var owners))
            {
                bool noOwners;
                lock (owners)
                {
                    // A user who is not an owner causes no change, so a stray logout cannot stop
                    // another user's sync.
                    if (!owners.Contains(userId)) return;
                    // The empty body loops until Remove returns false, deleting every copy of the
                    // id.
                    do
                    {

                    } while (owners.Remove(userId));
                    // Computed inside the lock, so the decision reflects the list right after this
                    // removal.
                    noOwners = owners.Count == 0;
                }
                // The emptied list remains in _dataSyncOwners; only the syncer entry is removed.
                if (noOwners)
                {

                    // TryRemove ensures only one caller gets the syncer to dispose and reset, even
                    // if several removals race.
                    if (_dataSyncs.TryRemove(bventId, out var syncer))
                    {
                        // The syncer is disposed before its status is reset, so the reset happens
                        // after the syncer itself is shut down.
                        syncer.Dispose();
                        await syncer.ResetDataSyncStatusAsync();
                    }

                }
            }
        }

        /// <summary>
        /// Drops the current user from the event. Local data is wiped only when nobody else still
        /// owns the event.
        /// </summary>
        public async Task SwitchOutBventAsync(string bventId)
        {

            var loginUser = await InMemoryUserCenter.Default.GetCurrentUserAsync(false);
            if (loginUser != null)
            {
                await RemoveDataTransferOwnerAsync(bventId, loginUser.UserId);
            }

            //如果有其他账号在使用该展会,则不清理数据
            if(!_dataSyncOwners.ContainsKey(bventId) || _dataSyncOwners[bventId].Count == 0)
            {
                //清空缓存
                await _statusRepository.ClearAsync();
                // The event repository uses ClearBventSubTables rather than ClearAsync; every
                // other repository here is cleared in full.
                await this._bventRepository.ClearBventSubTables();
                await this._attendeeRepository.ClearAsync();
                await this._skuItemRepository.ClearAsync();
                await this._attendeeModifyLogRepository.ClearAsync();
                await this._attendeeAddLogRepository.ClearAsync();


                await this._badgeRepository.ClearAsync();
                await this._externalScreenRepository.ClearAsync();
                await this._printTaskRepository.ClearAsync();
                await this._printRecordRepository.ClearAsync();

                await this._scanRecordRepository.ClearAsync();
                await this._checkinRecordRepository.ClearAsync();
                await this._temperatureMeasurementRecordRepository.ClearAsync();

                await this._checkinPointRepository.ClearAsync();

                await this._purchaseIntentionRepository.ClearAsync();

                await this._exhibitorRepository.ClearAsync();

                await this._certificateReceiveRecordRepository.ClearAsync();

                await this._scanLogRepository.ClearAsync();

            }

            // The in-memory attendee cache is cleared whenever memory mode is on, even when other
            // owners keep the repositories.
            if (InMemoryAttendeeCenter.Default.UseMemory)
            {
                InMemoryAttendeeCenter.Default.Clear();
            }
        }

        /// <summary>
        /// The count check is needed because an event's owner list stays in the map, empty, after
        /// its last owner leaves.
        /// </summary>
        public bool IsActiveBvent(string bventId)
        {
            return _dataSyncOwners.TryGetValue(bventId, out var owners) && owners.Count > 0;
        }

    }
}
