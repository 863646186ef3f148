/*
 * Shows one check-in or access point by loading its web detail page into an embedded browser, with
 * buttons to edit, archive or delete it. On load, a background worker asks the presenter for a web
 * login code, and the completion handler builds the page URL from that code, the selected event,
 * the point's id and the org id. Archive and delete ask for confirmation and call the presenter
 * under a loading layer. On success they go back, dispose this view and raise an event for
 * listeners.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    using AppInfrastructure.Enums;
    using AppInfrastructure.EventArgs;
    using AppInfrastructure.Resource;
    using AppInfrastructure.Utilities;
    using BaseControls;
    using Cef;
    using Entity.Aggregates.CheckinPointAggregate;
    using Presenters;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Views;
    using Infrastructure;
    using Entity.Aggregates.UserAggregate;
    using System.Threading.Tasks;
    using AppInfrastructure.Extensions;
    using static AppInfrastructure.ClientRuntimes;

    public partial class UcViewCheckinPoint : UcBase, ICheckinPointDetailView
    {
        private readonly UcCefBrowser _ucCefBrowser;
        private readonly CheckinPointDetailPersenter _persenter;
        private readonly CheckinPoint _checkinPoint;
        private readonly BackgroundWorker _getAuthCodeWorker;

        /// <summary>
        /// Rejects a null point before building anything. Outside design mode it adds a browser
        /// that fills the main panel, sets localized titles, creates the presenter and wires the
        /// worker that Load starts.
        /// </summary>
        public UcViewCheckinPoint(CheckinPoint checkinPoint)
        {
            ArgumentChecker.CheckNotNull(checkinPoint, nameof(checkinPoint));

            InitializeComponent();

            if (!this.DesignMode)
            {
                this._checkinPoint = checkinPoint;
                this.CheckinPointId = checkinPoint.Id;

                this._ucCefBrowser = new UcCefBrowser("", true)
                {
                    Dock = DockStyle.Fill,
                    IsWhenDisposingClearLocalStorage = true
                };
                this.panelMain.Controls.Add(this._ucCefBrowser);

                this.Title = ResourceVisitor.GetString("CheckinPointListView_Title_ViewCheckinPoint", "签到点详情");
                if (checkinPoint.Type == "Access")
                {
                    this.Title = ResourceVisitor.GetString("CheckinPointListView_Title_ViewAccessControl", "门禁点详情");
                }
                this.btnEdit.Title = ResourceVisitor.GetString("System_Btn_Edit", "编辑");
                this.btnDelete.Title = ResourceVisitor.GetString("System_Btn_Delete", "删除");
                this.btnArchive.Title = ResourceVisitor.GetString("CheckinPointListView_Btn_SetArchive", "设置为归档");

                this._persenter = new CheckinPointDetailPersenter(this);

                // 获取Web登录授权码 
                this._getAuthCodeWorker = new BackgroundWorker();
                this._getAuthCodeWorker.DoWork += this._getAuthCodeWorker_DoWork;
                this._getAuthCodeWorker.RunWorkerCompleted += this._getAuthCodeWorker_RunWorkerCompleted;
            }
        }

        private void UcCreateCheckinPoint_Load(object sender, EventArgs e)
        {
            // The worker fetches the login code once per Load, and it exists only when the
            // constructor ran outside design mode.
            this._getAuthCodeWorker.RunWorkerAsync();
        }

        private void _getAuthCodeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Blocks the worker thread until the presenter's task finishes; any exception it
            // throws shows up in e.Error of the completed handler.
            WebAuthCode actionAuthCode = this._persenter.GetWebAuthCodeAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            e.Result = actionAuthCode;
        }

        private void _getAuthCodeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Prefers the inner exception's message when there is one, otherwise uses the
                // error's own message.
                var error = e.Error.InnerException == null ? e.Error : e.Error.InnerException;
                this.ShowError(error.Message, "错误");

                return;
            }

            string orgId = Settings.TopOrgId;
            // A null result, or any result that is not a code, falls to the else branch and shows
            // a failure message instead of loading a page.
            if (e.Result is WebAuthCode actionAuthCode)
            {
                var srcType = "";
                if (Settings.SelectedBvent.RelationType == "LightEvent")
                {
                    srcType = "&srcType=Lite";  // 轻会议Web会议助手需要加上这个Tag，用于区分自己的签到点列表
                }
                // This test runs after the LightEvent test, so an event that matches both gets
                // srcType=Expo; with neither, the query ends at type=onsite.
                if (Settings.SelectedBvent.IndustryType == "Exhibition")
                {
                    srcType = "&srcType=Expo";  // 展会项目Web会议助手需要加上这个Tag，用于区分自己的签到点列表
                }
                // With srcType Lite, the relative path ends in
                // detail?orgId=<org>&type=onsite&srcType=Lite and is passed to HttpHelper together
                // with the auth code.
                var url = HttpHelper.BuildBventSiteRedirectUrl(
                    actionAuthCode,
                    $"home/bventManage/bvent/{Settings.SelectedBventId}/checkInPointSetting/{_checkinPoint.Id}/detail?orgId={orgId}&type=onsite{srcType}"
                    );
                this._ucCefBrowser.LoadPage(url);
            }
            else
            {
                this.ShowError("获取Web登录授权码失败", "错误");
            }
        }

        /// <summary>
        /// Set from the point in the constructor, outside design mode only, and handed to the edit
        /// view.
        /// </summary>
        public string CheckinPointId { get; private set; }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Passes the id and an empty string to the update view, and listens for its save so
            // this page can refresh.
            var ucUpdate = new UcUpdateCheckinPoint(this.CheckinPointId, "");
            ucUpdate.SaveSuccessed += this.UcUpdate_SaveSuccessed;
            this.MainContainer.ShowView(ucUpdate);
        }

        private void UcUpdate_SaveSuccessed(object sender, AddOrUpdateSuccessedEventArgs e)
        {
            // Forwards the update result to this view's listeners, then reloads the browser so the
            // web page shows the saved values.
            this.CheckinPointUpdated?.Invoke(this, e);

            this._ucCefBrowser.Reload();
        }

        private async void BtnArchive_Click(object sender, EventArgs e)
        {
            var msg = string.Format(ResourceVisitor.GetString("CheckinPointListView_Tips_Archive", "确定要将[{0}]设为归档吗？"), this._checkinPoint.Name);
            var msg2 = ResourceVisitor.GetString("CheckinPointListView_Tips_Archive_Remark", "归档后，此签到点的签到员不可登录会议助手，参会人也不可在此签到点签到。");
            var result = MessageBoxEx.ShowQuestion(
                                                msg,
                                                msg2,
                                                btnOkText: ResourceVisitor.GetString("System_Btn_Confirm", "确定归档")
                                                );
            // Any answer other than OK leaves the point untouched.
            if (result != DialogResult.OK)
            {
                return;
            }

            // The loading layer covers the parent form for the whole await and is removed when the
            // using block ends, whether or not archiving succeeds.
            using (new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Archiving", "正在归档签到点..."), this.ParentForm))
            {
                bool succeed = await this._persenter.ArchiveAsync();
                if (succeed)
                {
                    // When ArchiveAsync returns false, the view stays open and no event is raised.
                    this.SafeRunMethod(() =>
                    {
                        this.MainContainer.GoBack(false);
                        this.Dispose();
                    });

                    this.CheckinPointArchived?.Invoke(this, e);
                }
            }
        }

        private async void BtnDelete_Click(object sender, EventArgs e)
        {
            var result = MessageBoxEx.ShowQuestion(
                                                string.Format(ResourceVisitor.GetString("CheckinPointListView_Tips_DeleteOne", "确定要将[{0}]删除吗？"), this._checkinPoint.Name),
                                                "",
                                                btnOkText: ResourceVisitor.GetString("System_Btn_Confirm", "确定删除")
                                                );
            if (result != DialogResult.OK)
            {
                return;
            }

            var selectedEventId = Settings.SelectedBventId;
            using (new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Deleting", "正在删除签到点..."), this.ParentForm))
            {
                // Follows the same flow as archiving, and on success raises CheckinPointDeleted.
                bool succeed = await this._persenter.DeleteAsync();
                if (succeed)
                {
                    this.SafeRunMethod(() =>
                    {
                        this.MainContainer.GoBack(false);
                        this.Dispose();
                    });

                    this.CheckinPointDeleted?.Invoke(this, e);
                }
            }
        }

        /// <summary>
        /// Raised with the update view's arguments, while the deleted and archived events pass on
        /// the button's click arguments.
        /// </summary>
        public event EventHandler<AddOrUpdateSuccessedEventArgs> CheckinPointUpdated;
        public event EventHandler CheckinPointDeleted;
        public event EventHandler CheckinPointArchived;
    }
}
