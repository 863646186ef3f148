/*
 * Syncs one bvent's delivery data, meaning check-in and scan records, by pushing local records
 * first and then pulling server changes. Pushers take the bvent ID on every call. Each pull
 * executer is built once with the bvent ID, the shared status repository and a puller over one
 * repository. InternalDataSync collects every push and pull list into a DataSyncResult keyed by
 * entity type. Scan records are pushed but not pulled; scan logs are both pushed and pulled.
 */
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Push;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    public class DeliveryAggregateDataSync : BaseIntervalDataSync
    {
        /// <summary>
        /// Pull executers hold the pull state kept in the status repository, and ResetStatusAsync
        /// clears it.
        /// </summary>
        private readonly AggregatePullExecuter<CheckinRecord> _checkinRecordExecuter;
        private readonly AggregatePullExecuter<ScanLog> _scanLogExecuter;

        private readonly AggregatePullExecuter<TemperatureMeasurementRecord> _temperatureMeasurementRecordExecuter;

        private readonly AggregatePullExecuter<CheckinPointGroup> _checkinPointGroupExecuter;
        private readonly AggregatePullExecuter<OffLineScanRecordGroup> _offLineScanRecordGroupExecuter;


        private readonly CheckinRecordPush _checkinRecordPusher;
        private readonly ScanRecordPush _scanRecordPush;
        private readonly ScanLogPush _scanLogPush;
        private readonly OffLineScanRecordPush _offLineScanRecordPush;

        public string BventId { get; private set; }

        public DeliveryAggregateDataSync(string bventId,
            IAttendeeRepository attendeeRepository,
            IDataTransferStatusRepository statusRepository,
            ICheckinRecordRepository checkinRecordRepository,
            IScanRecordRepository scanRecordRepository,
            IScanLogRepository scanLogRepository,
            IOffLineScanRecordRepository offLineScanRecordRepository,
            ICheckinPointGroupRepository checkinPointGroupRepository,
            IAttendeeAddLogRepository attendeeAddLogRepository,
            ITemperatureMeasurementRecordRepository temperatureMeasurementRecordRepository,
            IOffLineScanRecordGroupRepository offLineScanRecordGroupRepository)
        {
            this.BventId = bventId;

            // All five pull executers share the status repository, and each has its own puller.
            this._checkinRecordExecuter = new AggregatePullExecuter<CheckinRecord>(bventId, statusRepository, new CheckinRecordPuller(checkinRecordRepository));
            this._scanLogExecuter = new AggregatePullExecuter<ScanLog>(bventId, statusRepository, new ScanLogPuller(scanLogRepository));
            this._temperatureMeasurementRecordExecuter = new AggregatePullExecuter<TemperatureMeasurementRecord>(bventId, statusRepository, new TemperatureMeasurementRecordPuller(temperatureMeasurementRecordRepository));

            this._checkinPointGroupExecuter = new AggregatePullExecuter<CheckinPointGroup>(bventId, statusRepository, new CheckinPointGroupPuller(checkinPointGroupRepository));
            this._offLineScanRecordGroupExecuter = new AggregatePullExecuter<OffLineScanRecordGroup>(bventId, statusRepository, new OfflineScanRecordGroupPuller(offLineScanRecordGroupRepository));

            // The check-in pusher also gets the attendee add-log repository; the other pushers get
            // only their own record repository.
            this._checkinRecordPusher = new CheckinRecordPush(checkinRecordRepository, attendeeAddLogRepository);
            this._scanRecordPush = new ScanRecordPush(scanRecordRepository);
            this._scanLogPush = new ScanLogPush(scanLogRepository);

        }

        /// <summary>
        /// Uses the same executer as the timed run, so calling this on demand shares its pull
        /// state.
        /// </summary>
        public async Task<List<CheckinRecord>> PullCheckinRecordsAsync(DateTime? lastUpdateTime = null)
        {
            return await this._checkinRecordExecuter.PullAsync(lastUpdateTime);
        }

        public async Task<List<CheckinPointGroup>> PullCheckinPointGroupRecordsAsync(DateTime? lastUpdateTime = null)
        {
            return await this._checkinPointGroupExecuter.PullAsync(lastUpdateTime);
        }

        public async Task<List<CheckinRecord>> PushCheckinRecordsAsync()
        {
            return await this._checkinRecordPusher.PushAsync(this.BventId);
        }

        public async Task<List<ScanRecord>> PushScanRecordsAsync()
        {
            return await this._scanRecordPush.PushAsync(this.BventId);
        }
        public async Task<List<ScanLog>> PushScanLogAsync()
        {
            return await this._scanLogPush.PushAsync(this.BventId);
        }

        /// <summary>
        /// Resets only the five pull executers; pushers have no reset step.
        /// </summary>
        public override async Task ResetStatusAsync()
        {
            await this._checkinRecordExecuter.ResetStatusAsync();
            await this._scanLogExecuter.ResetStatusAsync();
            await this._temperatureMeasurementRecordExecuter.ResetStatusAsync();
            await this._checkinPointGroupExecuter.ResetStatusAsync();
            await this._offLineScanRecordGroupExecuter.ResetStatusAsync();
        }
        /// <summary>
        /// Pushes run before pulls, so local check-ins, scans and scan logs are sent before server
        /// data is fetched. If any step throws, the whole run fails and the results gathered so far
        /// are discarded.
        /// </summary>
        protected override async Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
        {
            // Push and pull results go into separate dictionaries, so CheckinRecord and ScanLog
            // can appear as a key in both without Dictionary.Add throwing on a duplicate key.
            DataSyncResult result = new DataSyncResult { PullResults = new Dictionary<Type, System.Collections.IList>(), PushResults = new Dictionary<Type, System.Collections.IList>() };
            Dictionary<Type, System.Collections.IList> pullResult = result.PullResults;
            Dictionary<Type, System.Collections.IList> pushResult = result.PushResults;

            var checkinRecordPushResult = await this._checkinRecordPusher.PushAsync(this.BventId);
            // A null result becomes an empty list, so every key is present even when nothing
            // moved; a caller can index pushResult[typeof(CheckinRecord)] without a lookup check.
            pushResult.Add(typeof(CheckinRecord), checkinRecordPushResult ?? new List<CheckinRecord>());

            var scanRecordPushResult = await this._scanRecordPush.PushAsync(this.BventId);
            pushResult.Add(typeof(ScanRecord), scanRecordPushResult ?? new List<ScanRecord>());

            var scanLogPushResult = await this._scanLogPush.PushAsync(this.BventId);
            pushResult.Add(typeof(ScanLog), scanLogPushResult ?? new List<ScanLog>());

            // Passing lastUpdateTime through means a null value, as used by the timer, leaves the
            // choice of starting point to the executer.
            var checkinRecordPullResult = await this._checkinRecordExecuter.PullAsync(lastUpdateTime);
            pullResult.Add(typeof(CheckinRecord), checkinRecordPullResult ?? new List<CheckinRecord>());

            var scanLogPullResult = await this._scanLogExecuter.PullAsync(lastUpdateTime);
            pullResult.Add(typeof(ScanLog), scanLogPullResult ?? new List<ScanLog>());

            var temperatureMeasurementRecordPullResult = await this._temperatureMeasurementRecordExecuter.PullAsync(lastUpdateTime);
            pullResult.Add(typeof(TemperatureMeasurementRecord), temperatureMeasurementRecordPullResult ?? new List<TemperatureMeasurementRecord>());

            var checkinPointGroupPullResult = await this._checkinPointGroupExecuter.PullAsync(lastUpdateTime);
            pullResult.Add(typeof(CheckinPointGroup), checkinPointGroupPullResult ?? new List<CheckinPointGroup>());

            var offLineScanRecordGroupPullResult = await this._offLineScanRecordGroupExecuter.PullAsync(lastUpdateTime);
            pullResult.Add(typeof(OffLineScanRecordGroup), offLineScanRecordGroupPullResult ?? new List<OffLineScanRecordGroup>());

            // Holds three push entries and five pull entries.
            return result;
        }
    }
}
