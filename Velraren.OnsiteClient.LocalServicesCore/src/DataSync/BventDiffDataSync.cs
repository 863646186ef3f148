/*
 * Builds the seven sync objects for one bvent ID from the repositories passed in and drives them
 * as a group. Each of them is given the bvent ID and the same status repository. Each group
 * operation walks the same fixed order: bvent, attendee, delivery, print, template, exhibitor,
 * certificate receive record. ExecuteForcePushAsync uses only the push methods and does no
 * pulling.
 */
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.DataSync
{
    public sealed class BventDiffDataSync : IDisposable
    {
        public string BventId { get; }

        public BventAggregateDataSync BventDataSync { get; }
        public AttendeeAggregateDataSync AttendeeDataSync { get; }
        public DeliveryAggregateDataSync DeliveryDataSync { get; }
        public PrintAggregateDataSync PrintDataSync { get; }
        public TemplateAggregateDataSync TemplateDataSync { get; }
        public ExhibitorAggregateDataSync ExhibitorDataSync { get; }

        public CertificateReceiveRecordDataSync CertificateReceiveRecordDataSync { get; }

        /// <summary>
        /// Returns a new array on each read, so callers always see the order listed here.
        /// </summary>
        private BaseIntervalDataSync[] DataSyncs
        {
            get
            {
                return new BaseIntervalDataSync[]
                {
                    this.BventDataSync,
                    this.AttendeeDataSync,
                    this.DeliveryDataSync,
                    this.PrintDataSync,
                    this.TemplateDataSync,
                    this.ExhibitorDataSync,
                    this.CertificateReceiveRecordDataSync
                };
            }
        }

        /// <summary>
        /// The attendee repository and the attendee add-log repository are each handed to both the
        /// attendee and delivery syncs, so those two objects share them.
        /// </summary>
        public BventDiffDataSync(string bventId,
            IDataTransferStatusRepository statusRepository,
            IBventRepository bventRepository,
            IAttendeeRepository attendeeRepository,
            ISkuItemRepository skuItemRepository,
            IAttendeeModifyLogRepository attendeeModifyLogRepository,
            IAttendeeAddLogRepository attendeeAddLogRepository,
            ICheckinPointRepository checkinPointRepository,
            ICheckinRecordRepository checkinRecordRepository,
            ITemperatureMeasurementRecordRepository temperatureMeasurementRecordRepository,
            IScanRecordRepository scanRecordRepository,
            IScanLogRepository scanLogRepository,
            IOffLineScanRecordRepository offLineScanRecordRepository,
            IOffLineScanRecordGroupRepository offLineScanRecordGroupRepository,
            IPrintRecordDetailRepository printRecordRepository,
            IPrintTaskRepository printTaskRepository,
            IExternalScreenRepository externalScreenRepository,
            IBadgeRepository badgeRepository,
            IExhibitorRepository exhibitorRepository,
            ICheckinPointGroupRepository checkinPointGroupRepository,
            ICertificateReceiveRecordRepository certificateReceiveRecordRepository,
            IPurchaseIntentionRepository purchaseIntentionRepository)
        {
            this.BventId = bventId;

            this.AttendeeDataSync = new AttendeeAggregateDataSync(bventId,
                bventRepository,
                statusRepository,
                attendeeRepository,
                skuItemRepository,
                attendeeModifyLogRepository,
                attendeeAddLogRepository, purchaseIntentionRepository);

            this.BventDataSync = new BventAggregateDataSync(bventId, statusRepository, bventRepository,
                checkinPointRepository);
            this.DeliveryDataSync = new DeliveryAggregateDataSync(bventId, attendeeRepository, statusRepository,
                checkinRecordRepository, scanRecordRepository, scanLogRepository,
                offLineScanRecordRepository, checkinPointGroupRepository, attendeeAddLogRepository, temperatureMeasurementRecordRepository, offLineScanRecordGroupRepository);
            this.PrintDataSync = new PrintAggregateDataSync(bventId, statusRepository, printRecordRepository,
                printTaskRepository);
            this.TemplateDataSync = new TemplateAggregateDataSync(bventId, statusRepository, externalScreenRepository,
                badgeRepository);
            this.ExhibitorDataSync = new ExhibitorAggregateDataSync(bventId, statusRepository, exhibitorRepository);
            this.CertificateReceiveRecordDataSync = new CertificateReceiveRecordDataSync(bventId, statusRepository,
                certificateReceiveRecordRepository);
        }

        /// <summary>
        /// Runs the syncs one after another. Each throws InvalidOperationException if its own
        /// on-demand run is already active. The first exception ends the loop, and the later syncs
        /// are not run.
        /// </summary>
        public async Task ExecuteDataSync()
        {
            foreach (var diffDataSync in this.DataSyncs)
            {
                await diffDataSync.DataSync();
            }
        }

        /// <summary>
        /// Sends local changes only: attendee modify logs first, then check-in records, scan
        /// records, scan logs, print records and print tasks. None of these pushes touches the pull
        /// status that ResetDataSyncStatusAsync resets.
        /// </summary>
        public async Task ExecuteForcePushAsync()
        {
            await this.AttendeeDataSync.PushAttendeeModifyLogsAsync();

            await this.DeliveryDataSync.PushCheckinRecordsAsync();
            await this.DeliveryDataSync.PushScanRecordsAsync();
            await this.DeliveryDataSync.PushScanLogAsync();

            await this.PrintDataSync.PushPrintRecordsAsync();
            await this.PrintDataSync.PushPrintTasksAsync();
        }

        /// <summary>
        /// Each timer then fires about 3 seconds later, so the syncs start independently and do not
        /// wait on one another.
        /// </summary>
        public void StartAll()
        {
            foreach (var diffDataSync in DataSyncs)
            {
                diffDataSync.Start();
            }
        }

        /// <summary>
        /// Sequential: each Stop blocks until its own run finishes, so the whole call can take as
        /// long as all the runs in progress added together.
        /// </summary>
        public void StopAll()
        {
            foreach (var diffDataSync in DataSyncs)
            {
                diffDataSync.Stop();
            }
        }

        /// <summary>
        /// Derived classes decide what to reset; the base version does nothing.
        /// </summary>
        public async Task ResetDataSyncStatusAsync()
        {
            foreach (var diffDataSync in DataSyncs)
            {
                await diffDataSync.ResetStatusAsync();
            }
        }

        /// <summary>
        /// Each Dispose stops its sync before freeing the timer, so this call also waits for active
        /// runs.
        /// </summary>
        public void Dispose()
        {
            foreach (var diffDataSync in DataSyncs)
            {
                diffDataSync.Dispose();
            }
        }
    }
}
