/*
 * Drives the main view for one opened event. It loads the event's detail, keeps
 * ClientRuntimes.Settings.SelectedBvent in step with it, and starts the check-in statistics and
 * print-task monitors. Pulled diff data for event fields and registration-path fields is merged
 * into the runtime event, and the settings are then saved. Menu operations switch the client out
 * of or into the remembered event, trigger its data sync, switch organization and check check-in
 * point groups, all keyed by SelectedBventId in the settings. RefreshCurrentBvent re-reads the
 * event and its sub-events and replaces the cached copies only when the server data is newer.
 */
using System;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System.Drawing.Printing;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters.Print;
using WebApiClient;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.LocalServicesCore;
using Velraren.OnsiteClient.LocalServicesCore.DataSync.EventArgs;
using Velraren.OnsiteClient.LocalServicesCore.EventArgs;
using Velraren.OnsiteClient.Presenters.Monitors;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 活动编辑-用户控制
    /// </summary>
    public class BventDetailPersenter : AbstractPresenterBase<Bvent>
    {
        protected IMainContainerView MainView { get; }
        protected IBventModel BventModel { get; }
        protected IPrintTaskModel PrintTaskModel { get; }
        protected ICheckinPointModel CheckinPointModel { get; }

        /// <summary>字段名过滤</summary>
        private readonly string[] removeFields = new string[] { "FirstName", "MiddleName", "LastName" };

        /// <summary>
        /// The model comes from ModelContainer and is reached through the base CurrentModel, cast
        /// back to IBventModel.
        /// </summary>
        public BventDetailPersenter(IMainContainerView view)
            : base(view, ModelContainer.GetComponent<IBventModel>())
        {
            MainView = view;
            BventModel = (IBventModel)base.CurrentModel;
            CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
            PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
        }

        /// <summary>
        /// args[0] is the event id. When it matches the cached selected event, that copy is shown
        /// without a fetch; otherwise the detail is loaded. Either way, the shown object becomes
        /// the selected event in settings.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            var bventId = args[0];
            if (ClientRuntimes.Settings.SelectedBvent != null && ClientRuntimes.Settings.SelectedBvent.Id == bventId)
            {
                MainView.DataContext = ClientRuntimes.Settings.SelectedBvent;
            }
            else
            {
                MainView.DataContext = await BventModel.GetDetailAsync(args[0]);
            }
            ClientRuntimes.Settings.SelectedBvent = MainView.DataContext;

            // 执行各个指标计算
            CheckinStatisticsMonitor.Default.Start();


            OutSidePrintTaskMonitor.Default.Start();


            (MainView as Control).Subscribe<DiffDataPullCompletedEventArgs>("DiffDataPullCompleted", OnDiffDataPullCompleted);

        }
        /// <summary>
        /// Saves the changed attendees carried in the event args as one incremental batch.
        /// </summary>
        private async void Instance_AttendeeDataChanged(object sender, AttendeeDataChangedEventArgs e)
        {
            var atts = e.Attes;
            await this.BventModel.IncBatchSaveAttesAsync(atts);

        }

        /// <summary>
        /// Starts printing only when the task exists for the selected event and its status is
        /// WaitPrint; any other status, or a missing task, does nothing.
        /// </summary>
        public async Task PrintCertificateAsync(string taskId)
        {
            var taskDetail = await PrintTaskModel.GetPrintTaskDetailAsync(ClientRuntimes.Settings.SelectedBventId, taskId);
            if (taskDetail != null && taskDetail.Status == "WaitPrint")
            {
                await PrintJobScheduler.Instance.StartPrintTaskAsync(taskDetail);
            }
        }

        /// <summary>
        /// 当前活动的数据同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnBventAggDiffDataSyncComplated(object sender, DiffDataSyncCompletedEventArgs args)
        {
            if (args != null)
            {
                if (args.Result?.HasPullData == true)
                {
                }
            }
        }

        private void OnDiffDataPullCompleted(object sender, DiffDataPullCompletedEventArgs args)
        {
            var currentContext = MainView.DataContext?.Id;
            // Pulled data is merged only when it belongs to the event currently shown, is
            // non-empty, and a selected event exists in settings.
            if (currentContext == args.BventId && args.Data != null && args.Data.Count > 0
                && ClientRuntimes.Settings.SelectedBvent != null)
            {
                if (args.DataType == typeof(BventField) || args.DataType == typeof(RegPathField))
                {
                    var runtimeBvt = ClientRuntimes.Settings.SelectedBvent;
                    runtimeBvt.BventFields = runtimeBvt.BventFields == null ? new List<BventField>() : runtimeBvt.BventFields;
                    var hasUpdate = false;
                    if (args.DataType == typeof(BventField))
                    {
                        var diffBvts = args.Data as List<BventField>;
                        RefreshRuntimesBventFields(diffBvts);
                        hasUpdate = true;
                    }
                    if (args.DataType == typeof(RegPathField))
                    {
                        var regBvts = args.Data as List<RegPathField>;

                        // Registration-path fields are cast to BventField so both kinds go through
                        // the same merge.
                        RefreshRuntimesBventFields(regBvts.Cast<BventField>());
                        hasUpdate = true;
                    }
                    // Settings are saved once, after the merge.
                    if (hasUpdate) ClientRuntimes.SaveCurrentSettings();
                }
            }
        }

        /// <summary>
        /// Upserts by the pair FieldName and RegPathId: exhibitor-type fields go to ExhibitorFields
        /// and the rest to BventFields. Example: an incoming Company field with RegPathId r1
        /// replaces the existing Company/r1 entry at the same index, keeping list order, while a
        /// Company/r2 field is appended. If the same pair appears twice in the input, the second
        /// replaces the first, because the first was already added.
        /// </summary>
        private void RefreshRuntimesBventFields(IEnumerable<BventField> bventFields)
        {
            // The name fields listed in removeFields are filtered out here. The filter is lazy and
            // is applied as the loop below enumerates.
            bventFields = bventFields.Where(p => !removeFields.Contains(p.FieldName));
            var runtimeBvt = ClientRuntimes.Settings.SelectedBvent;
            runtimeBvt.BventFields = runtimeBvt.BventFields == null ? new List<BventField>() : runtimeBvt.BventFields;
            runtimeBvt.ExhibitorFields = runtimeBvt.ExhibitorFields == null ? new List<BventField>() : runtimeBvt.ExhibitorFields;
            foreach (var diffBvF in bventFields)
            {
                if (diffBvF.ProcessType == ProcessTypeEnum.AttendeeOrganizationExhibitors.Code)
                {
                    var targetExhibitor = runtimeBvt.ExhibitorFields?.FirstOrDefault(t => t.FieldName == diffBvF.FieldName && t.RegPathId == diffBvF.RegPathId);
                    if (targetExhibitor == null)
                    {
                        runtimeBvt.ExhibitorFields.Add(diffBvF);
                    }
                    else
                    {
                        var index = runtimeBvt.ExhibitorFields.IndexOf(targetExhibitor);
                        runtimeBvt.ExhibitorFields[index] = diffBvF;
                    }
                }
                else
                {
                    var targetBvE = runtimeBvt.BventFields?.FirstOrDefault(t => t.FieldName == diffBvF.FieldName && t.RegPathId == diffBvF.RegPathId);
                    if (targetBvE == null)
                    {
                        runtimeBvt.BventFields.Add(diffBvF);
                    }
                    else
                    {
                        var index = runtimeBvt.BventFields.IndexOf(targetBvE);
                        runtimeBvt.BventFields[index] = diffBvF;
                    }
                }
            }
        }


        #region 菜单操作
        public async Task<bool> SwitchOutBventAsync()
        {
            // Switches from the selected event to none; the selected event and check-in point ids
            // are cleared only when the switch succeeds.
            var switchSuccess = await BventModel.SwitchBventAsync(ClientRuntimes.Settings.SelectedBventId, "");
            if (switchSuccess)
            {
                ClientRuntimes.Settings.SelectedBventId = "";
                ClientRuntimes.Settings.SelectedCheckPointId = "";
            }
            return switchSuccess;
        }

        /// <summary>
        /// 进入记住的会议：与从会议列表进入一样切换，启动其数据同步
        /// </summary>
        public async Task<bool> SwitchInBventAsync()
        {
            // Same call with the arguments reversed, switching from none to the selected event;
            // settings are left unchanged.
            return await BventModel.SwitchBventAsync("", ClientRuntimes.Settings.SelectedBventId);
        }

        public async Task<bool> ExecuteActivedBventDataSyncAsync()
        {
            return await BventModel.ExecuteDataSyncAsync(ClientRuntimes.Settings.SelectedBventId);
        }

        public async Task<CheckinPoint> GetCheckinPointById(string checkinPointId)
        {
            return await CheckinPointModel.GetDetailAsync(checkinPointId);
        }

        public async Task SwitchOrganizationAsync(string orgId)
        {
            await WebApiClient.HttpApi.Resolve<ISystemClientApi>()
                .SwitchOrganizationAsync(orgId);
        }


        /// <summary>
        /// 判断签到点分组是否更新过
        /// </summary>
        /// <returns></returns>
        public bool DiffRefreshCheckinPointGroupAsync()
        {
            // Waits synchronously for the model's check; GetResult rethrows the task's exception
            // directly rather than wrapped in an AggregateException.
            return CheckinPointModel.DiffRefreshCheckinPointGroupAsync(ClientRuntimes.Settings.SelectedBventId).GetAwaiter().GetResult();
        }


        #endregion

        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            var model = ModelContainer.GetComponent<ILoginModel>();
            // ConfigureAwait(false) lets the rest of this method resume off the caller's context.
            return await model.GetWebAuthCodeAsync().ConfigureAwait(false);
        }

        public async void RefreshCurrentBvent()
        {
            try
            {
                // No event is open, so there is nothing to refresh.
                if (ClientRuntimes.Settings.SelectedBventId.IsNullOrWhiteSpace())
                {
                    // 当前未打开任何活动
                    return;
                }

                var refreshBvent = await BventModel.RefreshAsync(ClientRuntimes.Settings.SelectedBventId);
                // When the model reports no refresh, the cached event and sub-events are left as
                // they are.
                if (!refreshBvent)
                {
                    return;
                }
                var bvent = await BventModel.GetDetailAsync(ClientRuntimes.Settings.SelectedBventId);
                // The cached event is replaced only by a newer copy of the same event id, so an
                // older or different event never overwrites it.
                if (bvent != null && ClientRuntimes.Settings.SelectedBvent != null && bvent.LatestUpdatedDate > ClientRuntimes.Settings.SelectedBvent.LatestUpdatedDate && bvent.Id == ClientRuntimes.Settings.SelectedBventId)
                {
                    ClientRuntimes.Settings.SelectedBvent = bvent;
                }
                if (bvent != null && bvent.IsMaster == true)
                {
                    var bventList = await BventModel.GetBventListByMainBventIdAsync(ClientRuntimes.Settings.SelectedBventId);
                    // Counts are compared first, and Max is reached only when the counts match.
                    // Example: 3 stored and 3 fetched, where the fetched newest update is later
                    // than the stored newest, so the list is replaced. With both lists empty, Max
                    // throws, and the catch below leaves the list as it was.
                    if (bventList.Count != ClientRuntimes.Settings.SubBventList.Count || ClientRuntimes.Settings.SubBventList.Max(p => p.LatestUpdatedDate) < bventList.Max(p => p.LatestUpdatedDate))
                    {
                        ClientRuntimes.Settings.SubBventList = bventList;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

    }
}
