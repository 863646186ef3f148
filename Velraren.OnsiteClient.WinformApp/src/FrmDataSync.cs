/*
 * Shows, for each kind of locally cached event data, when it was last updated and whether it still
 * needs syncing, and lets the user refresh one kind at a time. Every status fetch and every sync
 * goes through a DataSyncPersenter built around this form; after each refresh BindData rereads all
 * statuses and redraws every row. A shared image downloader's progress events overwrite the
 * attendee time label while avatars are downloading. That label's last real text is cached so it
 * can be put back when the queue empties.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Presenters;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System.Drawing;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates; 
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;

namespace Velraren.OnsiteClient.WinformApp
{
    /// <summary>
    /// 本地数据缓存
    /// </summary>
    public partial class FrmDataSync : FrmBase, IDataSyncView
    {
        private readonly DataSyncPersenter _presenter;

        public Bvent DataContext { get; set; }

        public FrmDataSync()
        {
            InitializeComponent();
            // The presenter receives this form as its view, after InitializeComponent has created
            // the controls.
            _presenter = new DataSyncPersenter(this);
            // This subscription to the shared downloader is removed in btnClose_Click, which both
            // the close icon and the cancel button are wired to, and whenever the form closes.
            ImageDownloader.Instance.ImageDownLoadStateChanged += Instance_ImageDownLoadStateChanged;
            FormClosed += (s, args) => ImageDownloader.Instance.ImageDownLoadStateChanged -= Instance_ImageDownLoadStateChanged;
        }

        /// <summary>
        /// The title labels auto-size to their localized text, so each status label is moved to sit
        /// 4 pixels right of its title only after the text is set.
        /// </summary>
        private async void FrmDataSync_Load(object sender, EventArgs e)
        {
            lblTitle.Text = ResourceVisitor.GetString("System_TopMenu_SyncData_Title", "同步数据");
            btnFreshAll.Text = ResourceVisitor.GetString("SyncDataView_Btn_Sync", "一键全部同步");
            btnCancle.Text = ResourceVisitor.GetString("System_Btn_Cancel", "取消");
            lblData_Attendee.Text = ResourceVisitor.GetString("SyncDataView_Lable_Data_Attendee", "参会人数据");
            lblData_CheckinRecords.Text = ResourceVisitor.GetString("SyncDataView_Lable_Data_CheckinRecord", "签到记录");
            lblCheckinRecordStatus.Location =new Point(lblData_CheckinRecords.Right + 4, lblCheckinRecordStatus.Location.Y);
            lblData_CheckinPoint.Text = ResourceVisitor.GetString("SyncDataView_Lable_Data_CheckinPoint", "签到点");
            lblCheckinPointStatus.Location = new Point(lblData_CheckinPoint.Right + 4, lblData_CheckinPoint.Location.Y);
            lblData_BadgeTemp.Text = ResourceVisitor.GetString("SyncDataView_Lable_Data_BadgeTemp", "胸卡");
            lblBadgeStatus.Location = new Point(lblData_BadgeTemp.Right + 4, lblData_BadgeTemp.Location.Y);
            lblData_Screen.Text = ResourceVisitor.GetString("SyncDataView_Lable_Data_Screen", "扩展屏");
            lblScreenStatus.Location = new Point(lblData_Screen.Right + 4, lblData_Screen.Location.Y);
            await BindData();
        }

        /// <summary>
        /// Holds the attendee time text last written by BindData, so the download-progress handler
        /// can restore it when no avatars remain queued.
        /// </summary>
        private string attendeeLatestUpdateTimeStr = "";
        /// <summary>
        /// Event args that are not ImageDownloadEventArgs are ignored. Otherwise a queue count of 3
        /// shows the remaining-download text with 3, and a count of 0 puts back
        /// attendeeLatestUpdateTimeStr.
        /// </summary>
        private void Instance_ImageDownLoadStateChanged(object sender, EventArgs e)
        {
            var downloadArgs = e as ImageDownloadEventArgs;
            if (downloadArgs != null)
            {
                this.SafeRunMethod(() =>
                {
                    var downloadingCount = downloadArgs.DownloadingQueueCount;
                    lblAttendeeTime.Text = downloadingCount > 0
                        ? $"头像下载中... 剩余{downloadArgs.DownloadingQueueCount}个"
                        : attendeeLatestUpdateTimeStr;
                });
            }
        }

        /// <summary>
        /// Unsubscribes from the downloader before setting Cancel, so the shared instance stops
        /// updating this form's label.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ImageDownloader.Instance.ImageDownLoadStateChanged -= Instance_ImageDownLoadStateChanged;
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// The loading layer covers both the sync and the redraw, and the using block disposes it
        /// even if either await throws. The other four refresh handlers follow the same pattern
        /// with their own presenter call.
        /// </summary>
        private async void freshAttendee_Click(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("SyncAvatar_Tips_Synchronizing", "同步数据中，请稍后..."),
                this))
            {
                await _presenter.ExecuteAttendeeDataSyncAsync();
                await BindData();
            }
        }

        private async void freshCheckinRecord_Click(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("SyncAvatar_Tips_Synchronizing", "同步数据中，请稍后..."),
                this))
            {
                await _presenter.ExecuteCheckinRecordDataSyncAsync();
                await BindData();
            }
        }

        private async void freshCheckinPoint_Click(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("SyncAvatar_Tips_Synchronizing", "同步数据中，请稍后..."),
                this))
            {
                await _presenter.ExecutehCheckinPointDataSyncAsync();
                await BindData();
            }
        }

        private async void freshScreen_Click(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("SyncAvatar_Tips_Synchronizing", "同步数据中，请稍后..."),
                this))
            {
                await _presenter.ExecutehScreenDataSyncAsync();
                await BindData();
            }
        }

        private async void freshBadge_Click(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("SyncAvatar_Tips_Synchronizing", "同步数据中，请稍后..."),
                this))
            {
                await _presenter.ExecutehBadgeSyncAsync();
                await BindData();
            }
        }

        /// <summary>
        /// Performs no sync itself; it only returns OK to whatever code showed the dialog.
        /// </summary>
        private void btnFreshAll_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads the status list and the pending upload count once, then matches each row's entry
        /// by the entity type's full name. A missing entry leaves that time label empty.
        /// </summary>
        private async Task BindData()
        {
            var allStatus =await _presenter.GetDataTransferStatusAsync();
            var needUploadCount =await _presenter.GetNeedUploadCheckinRecordCountAsync();
            var attendeeStatus = allStatus.FirstOrDefault(p => p.DataType == typeof(Attendee).FullName);
            // The chained assignment updates the label and the cache in one step, so the download
            // handler restores exactly this text.
            lblAttendeeTime.Text = attendeeLatestUpdateTimeStr = attendeeStatus == null ? "" : GetDataFormat(attendeeStatus.LatestUpdatedDate);
            // Network state is sampled once here, so all three server-compared rows agree even if
            // connectivity changes while the counts are awaited.
            var hasExtranet = NetworkStatusMonitor.HasExtranet;

            var checkinRecordStatus = allStatus.FirstOrDefault(p => p.DataType == typeof(CheckinRecord).FullName);
            lblCheckinRecordTime.Text = checkinRecordStatus == null ? "" : GetDataFormat(checkinRecordStatus.LatestUpdatedDate);
            // Check-in records are compared against local pending uploads, not the server, so this
            // row ignores the network state and shows the actual count.
            SetSyncStatus(lblCheckinRecordStatus, needUploadCount,true);

            var checkinPointStatus = allStatus.FirstOrDefault(p => p.DataType == typeof(CheckinPoint).FullName);
            lblCheckinPointTime.Text = checkinPointStatus == null ? "" : GetDataFormat(checkinPointStatus.LatestUpdatedDate);
            if (!hasExtranet)
            {
                SetWithoutNet(lblCheckinPointStatus);
            }
            else
            {
               // With no status entry, the presenter receives a null max update time for
               // comparison.
               var count= await _presenter.GetDiffCheckinPointCountAsync(checkinPointStatus?.DownloadedDataMaxUpdateTime);
               SetSyncStatus(lblCheckinPointStatus, count);
            }

            var screenStatus = allStatus.FirstOrDefault(p => p.DataType == typeof(ScreenStyleTemplate).FullName);
            lblScreenTime.Text = screenStatus == null ? "" : GetDataFormat(screenStatus.LatestUpdatedDate);
            if (!hasExtranet)
            {
                SetWithoutNet(lblScreenStatus);
            }
            else
            {
                var count = await _presenter.GetDiffExternalScreenCountAsync(screenStatus?.DownloadedDataMaxUpdateTime);
                SetSyncStatus(lblScreenStatus, count);
            }

            var badgeStatus = allStatus.FirstOrDefault(p => p.DataType == typeof(BadgeTemplate).FullName);
            lblBadgeTime.Text = badgeStatus == null ? "" : GetDataFormat(badgeStatus.LatestUpdatedDate);
            if (!hasExtranet)
            {
                SetWithoutNet(lblBadgeStatus);
            }
            else
            {
                var count = await _presenter.GetDiffBadgeCountAsync(badgeStatus?.DownloadedDataMaxUpdateTime);
                SetSyncStatus(lblBadgeStatus, count);
            }
        }

        /// <summary>
        /// The "MM.dd HH:mm" format shows two-digit month and day separated by a dot, then 24-hour
        /// time, with no year. It follows the localized prefix and two spaces.
        /// </summary>
        private string GetDataFormat(DateTime date)
        {
            return ResourceVisitor.GetString("SyncDataView_Lable_UpdateTime", "更新时间")  + "  " + date.ToString("MM.dd HH:mm");
        }

        /// <summary>
        /// A count of 0 shows the localized up-to-date text in the fixed blue. Any other value,
        /// including a negative one, turns the label red. Only when hasCount is true is the number
        /// itself shown; otherwise fixed pending text appears.
        /// </summary>
        private void SetSyncStatus(Label label, int count, bool hasCount=false)
        {
            if (count == 0)
            {
                label.Text = ResourceVisitor.GetString("SyncDataView_Lable_Latest", "最新");
                label.ForeColor = Color.FromArgb(75, 101, 174);
            }
            else
            {
                if (hasCount)
                {
                    label.Text = $"{count} 条数据待同步";
                }
                else
                {
                    label.Text = "待同步";
                }
               
                label.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Uses fixed red text rather than a resource string, and replaces whatever status the row
        /// showed before.
        /// </summary>
        private void SetWithoutNet(Label label)
        {
            label.Text = "网络异常";
            label.ForeColor = Color.Red;
        }

    }
}
