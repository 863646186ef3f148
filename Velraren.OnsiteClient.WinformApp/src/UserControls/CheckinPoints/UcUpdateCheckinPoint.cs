/*
 * Hosts an embedded browser that opens the web page for editing one existing point. The control's
 * Load event starts a BackgroundWorker, which fetches a web login code through the presenter off
 * the UI thread. Its completion handler then builds a redirect URL from that code and the selected
 * event settings, and loads it. Browser page-load callbacks drive a progress indicator. Any
 * command raised by the page's script navigates back and disposes the control, raising
 * SaveSuccessed first when the command is "ok". The point type given to the constructor picks the
 * page and the title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Cef.EventArgs;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    /// <summary>
    /// The presenter receives this instance as its view, and the browser, worker and presenter live
    /// only as long as the control.
    /// </summary>
    public class UcUpdateCheckinPoint : BaseControls.UcBase, ICheckinPointDetailView
    {
        private readonly UcCefBrowser _ucCefBrowser;
        private readonly BackgroundWorker _getAuthCodeWorker;
        private readonly CheckinPointDetailPersenter _persenter;

        public string CheckinPointId { get; }
        /// <summary>
        /// "Access" selects the access-control page and title, "Organization" the exhibitor page,
        /// and anything else, including the default empty string, the ordinary check-in point page.
        /// </summary>
        private string _checkPointType = "";

        private IContainer components;

        public UcUpdateCheckinPoint(string checkinPointId, string checkPointType="")
        {
            // Assigned before InitializeComponent and outside the DesignMode check, so the type is
            // stored even in the designer.
            _checkPointType = checkPointType;
            InitializeComponent();

            // The browser, presenter and worker are created only outside design mode, so those
            // readonly fields stay null in the designer.
            if (!DesignMode)
            {
                CheckinPointId = checkinPointId;
                _persenter = new CheckinPointDetailPersenter(this);

                _ucCefBrowser = new UcCefBrowser(true)
                {
                    Dock = DockStyle.Fill,
                    IsWhenDisposingClearLocalStorage = true
                };
                Controls.Add(_ucCefBrowser);

                // Only "Access" changes the title; "Organization" shares the ordinary check-in
                // point edit title.
                Title = _checkPointType == "Access"
                    ? ResourceVisitor.GetString("AccessControlListView_Title_EditAccessControl", "编辑门禁点")
                    : ResourceVisitor.GetString("CheckinPointListView_Title_EditCheckinPoint", "编辑签到点");

                _ucCefBrowser.LoadPageCompleted += _ucCefBrowser_LoadPageCompleted;
                _ucCefBrowser.Load += _ucCefBrowser_Load;
                _ucCefBrowser.JavaScriptExecuteClientCommand += _ucCefBrowser_JavaScriptExecuteClientCommand;

                // The code fetch is tied to the control's Load event, so it starts once the
                // control is first loaded, not when it is constructed.
                this.Load += UcUpdateCheckinPoint_Load;
                _getAuthCodeWorker = new BackgroundWorker();
                _getAuthCodeWorker.DoWork += _getAuthCodeWorker_DoWork;
                _getAuthCodeWorker.RunWorkerCompleted += _getAuthCodeWorker_RunWorkerCompleted;
            }
        }

        private void _ucCefBrowser_Load(object sender, System.EventArgs e)
        {

        }

        private void UcUpdateCheckinPoint_Load(object sender, System.EventArgs e)
        {
            // RunWorkerAsync throws if the worker is still busy, so this relies on Load firing
            // only once.
            _getAuthCodeWorker.RunWorkerAsync();
        }

        private void _getAuthCodeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Blocks the worker thread until the async call finishes; an exception thrown here
            // reaches the completion handler as e.Error.
            WebAuthCode authCode = _persenter.GetWebAuthCodeAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            e.Result = authCode;
        }

        private void _getAuthCodeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the message is shown and the control disposes itself, so no page is ever
            // loaded.
            if (e.Error != null)
            {
                ShowError(e.Error.Message, "错误");
                Dispose();
                return;
            }

            var topOrgId = ClientRuntimes.Settings.TopOrgId;
            var result = e.Result as WebAuthCode;
            // A null result, or one that is not a WebAuthCode, falls through to the same
            // show-error-and-dispose path as an exception.
            if (result != null)
            {
                string srcType = "";
                // Both checks run in order, so an event that is both LightEvent and Exhibition
                // ends with "&srcType=Expo". When neither matches, the query gets no srcType at
                // all.
                if (ClientRuntimes.Settings.SelectedBvent.RelationType == "LightEvent")
                {
                    srcType = "&srcType=Lite";
                }
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType == "Exhibition")
                {
                    srcType = "&srcType=Expo";
                }

                // The plain check-in point URL is built first and is replaced only for "Access" or
                // "Organization". For example, event E, point P and top org O give
                // "home/bventManage/bvent/E/checkInPointSetting/P/edit?orgId=O&type=onsite" plus
                // srcType, which HttpHelper combines with the code into the redirect URL.
                var url = HttpHelper.BuildBventSiteRedirectUrl(result, $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/checkInPointSetting/{CheckinPointId}/edit?orgId={topOrgId}&type=onsite{srcType}");
                if (_checkPointType== "Access")
                {
                    url = HttpHelper.BuildBventSiteRedirectUrl(result, $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/entranceGuardSetting/{CheckinPointId}/edit?orgId={topOrgId}&type=onsite{srcType}");
                }else if (_checkPointType == "Organization")
                {
                    url = HttpHelper.BuildBventSiteRedirectUrl(result, $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/exhibitorCheckInPointSetting/{CheckinPointId}/edit?orgId={topOrgId}&type=onsite{srcType}");
                }
                _ucCefBrowser.LoadPage(url);
            }
            else
            {
                ShowError(
                    "获取Web登录授权码失败", "错误");
                Dispose();
            }
        }

        private void _ucCefBrowser_LoadPageCompleted(object sender, LoadPageCompletedEventArgs e)
        {
            // Blank URLs are ignored, as are URLs matching neither pattern below, leaving the
            // progress display unchanged.
            if (!string.IsNullOrWhiteSpace(e.Url))
            {
                this.SafeRunMethod(() =>
                {
                    // Checked first, so a URL containing both autoLogin and the manage path counts
                    // as still logging in and shows 40%.
                    if (e.Url.Contains("autoLogin"))
                    {
                        //自动登录中
                        ShowProgress(
                            40,
                            ResourceVisitor.GetString("LoginView_Tips_Logging", "自动登录中..."));
                    }
                    else if (e.Url.Contains("/home/bventManage/bvent/"))
                    {
                        //跳转到首页
                        ShowProgress(
                            100,
                            ResourceVisitor.GetString("System_Tips_Loading", "正在加载页面..."));

                        // Once the manage page arrives, progress shows 100% and is hidden 3000 ms
                        // later. The hide is wrapped in SafeRunMethod again because it runs later,
                        // from the timeout callback.
                        CommonHelper.SetTimeout(3000, () =>
                        {
                            this.SafeRunMethod(HideProgress);
                        });
                    }
                });

            }
        }

        private void _ucCefBrowser_JavaScriptExecuteClientCommand(object sender, JavaScriptExecuteClientCommandEventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                // Every command closes the view. "ok" first raises SaveSuccessed with the page's
                // Args, while "cancel" and unknown commands raise nothing.
                switch (e.Command)
                {
                    case "ok":
                        SaveSuccessed?.Invoke(this, new AddOrUpdateSuccessedEventArgs(e.Args));
                        break;
                    case "cancel":

                        break;
                    default:
                        break;
                }

                // Runs after the switch for every command, so the control disposes itself even on
                // cancel.
                MainContainer.GoBack(false);
                Dispose();
            });
        }

        /// <summary>
        /// Raised only for the "ok" command, before navigating back.
        /// </summary>
        public event EventHandler<AddOrUpdateSuccessedEventArgs> SaveSuccessed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(252, 252, 252);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;
            this.Margin = new Padding(0);
            this.Name = "UcCreateCheckinPoint";
            this.Size = new Size(880, 580);
            this.ResumeLayout(false);
        }
    }
}
