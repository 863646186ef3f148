/*
 * Syncs one bvent's print data. InternalDataSync pushes local print records, then print tasks, and
 * then pulls print records. Print tasks are only pushed and never pulled, so the single pull
 * executer, built over the status repository, is the only state that ResetStatusAsync clears. The
 * per-type results are collected into a DataSyncResult.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Pull;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.Push;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    public class PrintAggregateDataSync : BaseIntervalDataSync
    {
        private readonly PrintRecordPush _printRecordPush;
        private readonly PrintTaskPush _printTaskPush;


        private readonly AggregatePullExecuter<PrintRecordDetail> _printRecordExecuter;

        public string BventId { get; private set; }

        public PrintAggregateDataSync(string bventId, IDataTransferStatusRepository statusRepository,
            IPrintRecordDetailRepository printRecordRepository, IPrintTaskRepository printTaskRepository)
        {
            this.BventId = bventId;
            this._printRecordPush = new PrintRecordPush(printRecordRepository);
            this._printTaskPush = new PrintTaskPush(printTaskRepository);

            // The print record repository serves both the pusher and the puller, so pushed and
            // pulled records use the same store.
            this._printRecordExecuter = new AggregatePullExecuter<PrintRecordDetail>(bventId, statusRepository, new PrintRecordPull(printRecordRepository));
        }

        public async Task<List<PrintRecordDetail>> PullPrintRecordsAsync(DateTime? lastUpdateTime = null)
        {
            return await this._printRecordExecuter.PullAsync(lastUpdateTime);
        }

        public async Task<List<PrintRecordDetail>> PushPrintRecordsAsync()
        {
            return await this._printRecordPush.PushAsync(this.BventId);
        }

        public async Task<List<PrintTask>> PushPrintTasksAsync()
        {
            return await this._printTaskPush.PushAsync(this.BventId);
        }

        /// <summary>
        /// Clears only the print-record pull state; pushers keep no state here.
        /// </summary>
        public override async Task ResetStatusAsync()
        {
            await this._printRecordExecuter.ResetStatusAsync();
        }

        /// <summary>
        /// If any push or pull throws, the whole run fails and later steps do not run.
        /// </summary>
        protected override async Task<DataSyncResult> InternalDataSync(DateTime? lastUpdateTime = null)
        {
            DataSyncResult result = new DataSyncResult {PullResults = new Dictionary<Type, System.Collections.IList>(), PushResults = new Dictionary<Type, System.Collections.IList>()};
            Dictionary<Type, System.Collections.IList> pullResult = result.PullResults;
            Dictionary<Type, System.Collections.IList> pushResult = result.PushResults;

            var printRecordPushResult = await this._printRecordPush.PushAsync(this.BventId);
            // A null result becomes an empty list, so each entity type is always present as a key.
            pushResult.Add(typeof(PrintRecordDetail), printRecordPushResult ?? new List<PrintRecordDetail>());

            var printTaskPushResult = await this._printTaskPush.PushAsync(this.BventId);
            pushResult.Add(typeof(PrintTask), printTaskPushResult ?? new List<PrintTask>());

            // Goes through the public wrapper, so it uses the same pull executer and state as an
            // on-demand pull.
            var printRecordPullResult = await this.PullPrintRecordsAsync(lastUpdateTime);
            pullResult.Add(typeof(PrintRecordDetail), printRecordPullResult ?? new List<PrintRecordDetail>());

            return result;
        }
    }
}
