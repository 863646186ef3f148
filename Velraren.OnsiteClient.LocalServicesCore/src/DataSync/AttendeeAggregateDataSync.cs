/*
 * Keeps one event's attendee data in step with a remote side. It pushes locally recorded attendee
 * modify and add logs, then pulls attendees, SKU items and purchase intentions. Each pull goes
 * through an AggregatePullExecuter built from the event id, the shared status repository and a
 * type-specific puller. InternalDataSync runs the two pushes before the three pulls and gathers
 * each returned list under its entity type. The public Pull/Push methods expose the same steps one
 * at a time. ResetStatusAsync resets only the three pull executers, not the pushers.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Push;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    /// <summary>
    /// 观众聚合根数据同步服务
    /// </summary>
    public class AttendeeAggregateDataSync:BaseIntervalDataSync
    {
        /// <summary>
        /// Event id fixed at construction; every executer and pusher call in this class is scoped
        /// to it.
        /// </summary>
        public string BventId { get; private set; }

        /// <summary>
        /// One executer per pulled entity type; all three share the same status repository and
        /// event id, so their state is kept per event.
        /// </summary>
        private readonly AggregatePullExecuter<Entity.Aggregates.AttendeeAggregate.Attendee> _attendeeExecuter;
        private readonly AggregatePullExecuter<Entity.Aggregates.AttendeeAggregate.SkuItem> _skuItemExecuter;
        private readonly AggregatePullExecuter<Entity.Aggregates.AttendeeAggregate.PurchaseIntention> _purchaseIntentionExecuter;
        /// <summary>
        /// Pushers send pending logs for the event; unlike the pull executers they are not touched
        /// by ResetStatusAsync.
        /// </summary>
        private readonly AttendeeModifyLogPush _attendeeModifyLogPusher;
        private readonly AttendeeAddLogPush _attendeeAddLogPusher;

        public AttendeeAggregateDataSync(string bventId,
                                        IBventRepository bventRepository,
                                        IDataTransferStatusRepository statusRepository,
                                        IAttendeeRepository attendeeRepository,
                                        ISkuItemRepository skuItemRepository,
                                        IAttendeeModifyLogRepository attendeeModifyLogRepository,
                                        IAttendeeAddLogRepository attendeeAddLogRepository,
                                        IPurchaseIntentionRepository purchaseIntentionRepository)
        {
            this.BventId = bventId;
            _attendeeExecuter = new AggregatePullExecuter<Entity.Aggregates.AttendeeAggregate.Attendee>(bventId, statusRepository,new AttendeePuller(attendeeRepository));
            _skuItemExecuter = new AggregatePullExecuter<SkuItem>(bventId, statusRepository, new SkuItemPuller(skuItemRepository));
            _purchaseIntentionExecuter = new AggregatePullExecuter<Entity.Aggregates.AttendeeAggregate.PurchaseIntention>(bventId, statusRepository, new PurchaseIntentionPuller(purchaseIntentionRepository));

            _attendeeModifyLogPusher = new AttendeeModifyLogPush(attendeeModifyLogRepository);
            // The add-log pusher also gets the attendee and event repositories, while the
            // modify-log pusher works from its own log repository alone.
            _attendeeAddLogPusher = new AttendeeAddLogPush(attendeeAddLogRepository,attendeeRepository, bventRepository);


            // Reads the optional "PullAttendeeInterval" setting in seconds. A missing key, a
            // non-number or a value of 0 or less leaves interval at 0, so IntervalSeconds keeps
            // the base default. For example "15" gives 15, while "abc" or "-5" changes nothing.
            int interval = 0;
            int.TryParse(ConfigurationManager.AppSettings["PullAttendeeInterval"], out interval);
            if (interval > 0)
                IntervalSeconds = interval;
        }


        /// <summary>
        /// 拉取观众数据
        /// </summary>
        /// <param name="lastUpdateTime">最近更新时间</param>
        /// <returns>观众集合</returns>
        public async Task<List<Entity.Aggregates.AttendeeAggregate.Attendee>> PullAttendeesAsync(DateTime? lastUpdateTime = null)
        {
            // A null lastUpdateTime is passed through unchanged, leaving the executer to decide
            // the starting point.
            return await _attendeeExecuter.PullAsync(lastUpdateTime);
        }

        /// <summary>
        /// 拉取观众商品信息
        /// </summary>
        /// <param name="lastUpdateTime">观众商品上次更新时间</param>
        /// <returns>观众商品集合</returns>
        public async Task<List<Entity.Aggregates.AttendeeAggregate.SkuItem>> PullAttendeeItemsAsync(DateTime? lastUpdateTime = null)
        {
            return await _skuItemExecuter.PullAsync(lastUpdateTime);
        }

        /// <summary>
        /// 推送观众变更日志
        /// </summary>
        /// <returns></returns>
        public async Task<List<Entity.Aggregates.AttendeeAggregate.AttendeeModifyLog>> PushAttendeeModifyLogsAsync()
        {
            // Returns whatever the pusher reports for this event, which may be null; only
            // InternalDataSync replaces null with an empty list.
            return await _attendeeModifyLogPusher.PushAsync(BventId);
        }

        

        /// <summary>
        /// 推送观众添加日志
        /// </summary>
        /// <returns></returns>
        public async Task<List<Entity.Aggregates.AttendeeAggregate.AttendeeAddLog>> PushAttendeeAddLogsAsync()
        {
            return await _attendeeAddLogPusher.PushAsync(BventId);
        }


        /// <summary>
        /// 重制同步状态
        /// </summary>
        /// <returns></returns>
        public override async Task ResetStatusAsync()
        {
            // Resets run one after another; if one throws, the later executers keep their status.
            await _attendeeExecuter.ResetStatusAsync();
            await _skuItemExecuter.ResetStatusAsync();
            await _purchaseIntentionExecuter.ResetStatusAsync();
        }

        /// <summary>
        /// Pushes run first, so local logs are sent before any pulls. Every step is awaited in
        /// turn, and an exception in any step ends the run with no partial result returned.
        /// </summary>
        protected override async Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
        {
            // Both dictionaries are always created, so callers can read PullResults and
            // PushResults without null checks.
            var result = new DataSyncResult
            {
                PullResults = new Dictionary<Type, System.Collections.IList>(),
                PushResults = new Dictionary<Type, System.Collections.IList>()
            };

            var pullResult = result.PullResults;
            var pushResult = result.PushResults;

            //先推送观众变更记录
            var attendeeModifyLogs = await _attendeeModifyLogPusher.PushAsync(BventId);
            // Null is replaced by an empty list, so a run that completes always has all five type
            // keys (two push, three pull). Dictionary.Add would throw on a repeated key, so each
            // type is added only once.
            pushResult.Add(typeof(Entity.Aggregates.AttendeeAggregate.AttendeeModifyLog),
                attendeeModifyLogs ?? new List<Entity.Aggregates.AttendeeAggregate.AttendeeModifyLog>());

            //推送观众添加日志
            var attendeeAddLogs = await _attendeeAddLogPusher.PushAsync(BventId);
            pushResult.Add(typeof(Entity.Aggregates.AttendeeAggregate.AttendeeAddLog),
                attendeeAddLogs ?? new List<Entity.Aggregates.AttendeeAggregate.AttendeeAddLog>());

            //拉取观众数据
            var attendees = await _attendeeExecuter.PullAsync(lastUpdateTime);
            // The same lastUpdateTime is used for all three pulls; each executer also has its own
            // status entry.
            pullResult.Add(typeof(Attendee), attendees ?? new List<Attendee>());

            //拉取观众商品
            var attendeeItems = await _skuItemExecuter.PullAsync(lastUpdateTime);
            pullResult.Add(typeof(SkuItem), attendeeItems ?? new List<SkuItem>());

            //拉取意向产品
            var purchaseIntentions = await _purchaseIntentionExecuter.PullAsync(lastUpdateTime);
            // Purchase intentions are pulled only here; this class has no separate public pull
            // method for them.
            pullResult.Add(typeof(PurchaseIntention), purchaseIntentions ?? new List<PurchaseIntention>());


            // No completion event is published here, unlike the event-level sync.
            return result;
        }
    }
}
