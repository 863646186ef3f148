/*
 * Pulls event-level reference data for one event on a fixed 30-second interval: event fields,
 * registration path fields, check-in points and attendee types. Each type has its own
 * AggregatePullExecuter, sharing the event id and status repository. Three of the pullers read
 * from the event repository and one reads from the check-in point repository. InternalDataSync
 * pulls the four types in order and keys each list by its type. It then publishes
 * "BventAggDiffDataSyncCompleted" on the EventBus with the whole result; the one-off public pull
 * methods publish nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.Repository.Interfaces;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.EventArgs;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    /// <summary>
    /// 展会聚合根数据定时服务
    /// </summary>
    public class BventAggregateDataSync: BaseIntervalDataSync
    {
        /// <summary>
        /// Get-only and set once in the constructor, so one instance always serves a single event.
        /// </summary>
        public string BventId { get; }

        /// <summary>
        /// Field, registration path and attendee type executers all wrap pullers over the same
        /// IBventRepository; only check-in points use a separate repository.
        /// </summary>
        private readonly AggregatePullExecuter<BventField> _bventFieldExecuter;
        private readonly AggregatePullExecuter<RegPathField> _regPathFieldExecuter;
        private readonly AggregatePullExecuter<CheckinPoint> _checkinPointExecuter;
        private readonly AggregatePullExecuter<AttendeeType> _attendeeTypeExecuter;

        public BventAggregateDataSync(string bventId, 
                                    IDataTransferStatusRepository statusRepository,
                                    IBventRepository bventRepository,
                                    ICheckinPointRepository checkinPointRepository)
        {
            BventId = bventId;
            _bventFieldExecuter = new AggregatePullExecuter<BventField>(bventId, statusRepository, new BventFieldPuller(bventRepository));
            _regPathFieldExecuter = new AggregatePullExecuter<RegPathField>(bventId, statusRepository, new RegPathFieldPuller(bventRepository));
            _checkinPointExecuter = new AggregatePullExecuter<CheckinPoint>(bventId, statusRepository, new CheckinPointPuller(checkinPointRepository));
            _attendeeTypeExecuter = new AggregatePullExecuter<AttendeeType>(bventId, statusRepository, new AttendeeTypePuller(bventRepository));

            // Hard-coded to 30 seconds. Unlike the attendee sync, no configuration key can change
            // it.
            IntervalSeconds = 30;
        }

        /// <summary>
        /// 获取展会字段数据
        /// </summary>
        /// <param name="lastUpdateTime">最近更新时间</param>
        /// <returns>返回展会字段集合</returns>
        public async Task<List<BventField>> PullBventFieldsAsync(DateTime? lastUpdateTime = null)
        {
            // Direct pull for callers outside the timed run; the result is neither null-coalesced
            // nor published.
            return  await _bventFieldExecuter.PullAsync(lastUpdateTime);
        }




        /// <summary>
        /// 获取登记路径字段
        /// </summary>
        /// <param name="lastUpdateTime">RegPathField上次更新时间</param>
        /// <returns>登记路径字段</returns>
        public async Task<List<RegPathField>> PullRegPathFieldsAsync(DateTime? lastUpdateTime = null)
        {
            return await _regPathFieldExecuter.PullAsync(lastUpdateTime);
        }



        /// <summary>
        /// 获取签到点集合
        /// </summary>
        /// <param name="lastUpdateTime">签到点上次更新时间</param>
        /// <returns>签到点集合</returns>
        public async Task<List<CheckinPoint>> PullCheckinPointsAsync(DateTime? lastUpdateTime = null)
        {
            return await _checkinPointExecuter.PullAsync(lastUpdateTime);
        }


        /// <summary>
        /// 获取观众类型集合
        /// </summary>
        /// <param name="lastUpdateTime">展会上次更新时间</param>
        /// <returns>观众类型集合</returns>
        public async Task<List<AttendeeType>> PullAttendeeTypesAsync(DateTime? lastUpdateTime = null)
        {
            return await _attendeeTypeExecuter.PullAsync(lastUpdateTime);
        }

        /// <summary>
        /// Clears all four pull statuses one after another; a failure part way leaves the remaining
        /// executers unreset.
        /// </summary>
        public override async Task ResetStatusAsync()
        {
            await _bventFieldExecuter.ResetStatusAsync();
            await _regPathFieldExecuter.ResetStatusAsync();
            await _checkinPointExecuter.ResetStatusAsync();
            await _attendeeTypeExecuter.ResetStatusAsync();
        }


        /// <summary>
        /// Nothing is pushed for this aggregate, so the result carries only pull data.
        /// </summary>
        protected override async Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
        {
            var result = new DataSyncResult
            {
                PullResults = new Dictionary<Type, System.Collections.IList>(),
                PushResults = new Dictionary<Type, System.Collections.IList>()
            };

            // PushResults stays an empty but non-null dictionary, so subscribers can enumerate it
            // safely.
            var pullResult = result.PullResults;

            // A null pull result becomes an empty list, so a completed run always holds all four
            // type keys.
            var bventFields = await this._bventFieldExecuter.PullAsync(lastUpdateTime) ?? new List<BventField>();
            pullResult.Add(typeof(BventField), bventFields);

            var regPathFields = await this._regPathFieldExecuter.PullAsync(lastUpdateTime)??new List<RegPathField>();
            pullResult.Add(typeof(RegPathField),regPathFields);

            var checkinPoints = await this._checkinPointExecuter.PullAsync(lastUpdateTime)??new List<CheckinPoint>();
            pullResult.Add(typeof(CheckinPoint), checkinPoints);

            var attendeeTypes = await this._attendeeTypeExecuter.PullAsync(lastUpdateTime)??new List<AttendeeType>();
            pullResult.Add(typeof(AttendeeType), attendeeTypes);

            // Published only after all four pulls succeed. If any pull throws, the event is not
            // raised and the exception propagates to the caller.
            EventBus.Publish("BventAggDiffDataSyncCompleted", new DiffDataSyncCompletedEventArgs(result)) ;
            return result;
        }
    }
}
