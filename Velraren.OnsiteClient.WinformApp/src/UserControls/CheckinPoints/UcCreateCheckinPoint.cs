/*
 * Hosts an embedded browser that opens the web page for creating a new point or copying an
 * existing one. The control's Load event starts a BackgroundWorker, which fetches a web login code
 * through the presenter off the UI thread. Its completion handler then chooses a create or copy
 * page from the point type and the copy source id, wraps it in a redirect URL and loads it.
 * Browser page-load callbacks drive a progress indicator. Any command from the page's script
 * returns to the previous view and disposes this control, raising SaveSuccessed first on "ok".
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
    public class UcCreateCheckinPoint : BaseControls.UcBase, ICheckinPointDetailView
    {
        private readonly UcCefBrowser _ucCefBrowser;
        private readonly BackgroundWorker _getAuthCodeWorker;
        private readonly CheckinPointDetailPersenter _persenter;
        /// <summary>
        /// "Access" selects access-control pages, "Organization" the exhibitor create page, and any
        /// other value, including the default empty string, the ordinary check-in point pages.
        /// </summary>
        private string _checkinPointType;
        private IContainer components;

        /// <summary>
        /// Both parameters default to empty. An empty or whitespace copyFromId means create, and
        /// any other value means copy from that id.
        /// </summary>
        public UcCreateCheckinPoint(string copyFromId = "", string checkPointType="")
        {
            InitializeComponent();
            // Stored before the DesignMode check, so it is kept even in the designer; the copy id
            // below is not.
            _checkinPointType = checkPointType;
            if (!DesignMode)
            {
                // CopyFromCheckinPointId is set only here, and CheckinPointId reads it back.
                CopyFromCheckinPointId = copyFromId;
                _persenter = new CheckinPointDetailPersenter(this);

                _ucCefBrowser = new UcCefBrowser(true)
                {
                    Dock = DockStyle.Fill,
                    IsWhenDisposingClearLocalStorage = true
                };
                Controls.Add(_ucCefBrowser);
                // "Access" gets the access-control titles. Every other type, including
                // "Organization", gets the check-in point titles, each choosing create or copy by
                // whether copyFromId is blank.
                if (_checkinPointType == "Access")
                {
                    Title = string.IsNullOrWhiteSpace(copyFromId)
                        ? ResourceVisitor.GetString("AccessControlListView_Title_CreateAccessControl", "创建门禁点")
                        : ResourceVisitor.GetString("AccessControlListView_Title_CopyAccessControl", "复制门禁点");
                }
                else
                {
                    Title = string.IsNullOrWhiteSpace(copyFromId)
                        ? ResourceVisitor.GetString("CheckinPointListView_Title_CreateCheckinPoint", "创建签到点")
                        : ResourceVisitor.GetString("CheckinPointListView_Title_CopyCheckinPoint", "复制签到点");
                }

                _ucCefBrowser.Load += _ucCefBrowser_Load;
                _ucCefBrowser.LoadPageCompleted += _ucCefBrowser_LoadPageCompleted;
                _ucCefBrowser.JavaScriptExecuteClientCommand += _ucCefBrowser_JavaScriptExecuteClientCommand;

                // This handler starts the code fetch once the control has loaded.
                this.Load += UcUpdateCheckinPoint_Load;
                _getAuthCodeWorker = new BackgroundWorker();
                _getAuthCodeWorker.DoWork += _getAuthCodeWorker_DoWork;
                _getAuthCodeWorker.RunWorkerCompleted += _getAuthCodeWorker_RunWorkerCompleted;
            }
        }

        private void _ucCefBrowser_LoadPageCompleted(object sender, LoadPageCompletedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Url))
            {
                this.SafeRunMethod(() =>
                {
                    // Checked first, so a URL containing both autoLogin and the manage path shows
                    // 40% rather than 100%.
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

                        // Hides the indicator 3000 ms after the manage page reports 100%. The
                        // callback runs later, so it goes through SafeRunMethod again.
                        CommonHelper.SetTimeout(3000, () =>
                        {
                            this.SafeRunMethod(HideProgress);
                        });
                    }
                });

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
            // Blocks the worker thread on the async call; any exception arrives as e.Error in the
            // completion handler.
            WebAuthCode authCode = _persenter.GetWebAuthCodeAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            e.Result = authCode;
        }

        private void _getAuthCodeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the message is shown and the control disposes itself without loading any
            // page.
            if (e.Error != null)
            {
                ShowError(e.Error.Message, "错误");
                Dispose();
                return;
            }

            var topOrgId = ClientRuntimes.Settings.TopOrgId;
            // A null result, or one that is not a WebAuthCode, takes the same
            // show-error-and-dispose path as an exception.
            var result = e.Result as WebAuthCode;
            if (result != null)
            {
                // Starts empty; every branch of the type check below assigns it before LoadPage.
                string url = "";
                string srcType = "";
                // Exhibition is checked last, so it wins: an event that is both LightEvent and
                // Exhibition gets "&srcType=Expo". When neither matches, no srcType is appended.
                if (ClientRuntimes.Settings.SelectedBvent.RelationType == "LightEvent")
                {
                    srcType = "&srcType=Lite";
                }
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType == "Exhibition")
                {
                    srcType = "&srcType=Expo";
                }
                // For example, type "Access" with event E and top org O gives
                // "home/bventManage/bvent/E/entranceGuardSettingCreat?orgId=O&type=onsite" with no
                // copy id. With copy id C it gives
                // "home/bventManage/bvent/E/entranceGuardSetting/C/copy?orgId=O&type=onsite".
                if (_checkinPointType == "Access")
                {
                    if (string.IsNullOrWhiteSpace(CopyFromCheckinPointId))
                    {
                        url = HttpHelper.BuildBventSiteRedirectUrl(result,
                        $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/entranceGuardSettingCreat?orgId={topOrgId}&type=onsite{srcType}");
                    }
                    else
                    {
                        url = HttpHelper.BuildBventSiteRedirectUrl(result,
                            $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/entranceGuardSetting/{CopyFromCheckinPointId}/copy?orgId={topOrgId}&type=onsite{srcType}");
                    }
                }
                else if (_checkinPointType== "Organization")
                {
                    url = HttpHelper.BuildBventSiteRedirectUrl(result,
                        $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/exhibitorCheckInPointCreat?orgId={topOrgId}&type=onsite{srcType}");
                }
                else
                {
                    // Default branch for every other type. A blank copy id opens
                    // ".../bvent/E/creat", and copy id C opens
                    // ".../bvent/E/checkInPointSetting/C/copy", both with the same query.
                    if (string.IsNullOrWhiteSpace(CopyFromCheckinPointId))
                    {
                        url = HttpHelper.BuildBventSiteRedirectUrl(result,
                            $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/creat?orgId={topOrgId}&type=onsite{srcType}");
                    }
                    else
                    {
                        url = HttpHelper.BuildBventSiteRedirectUrl(result,
                            $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/checkInPointSetting/{CopyFromCheckinPointId}/copy?orgId={topOrgId}&type=onsite{srcType}");
                    }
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

        private void _ucCefBrowser_JavaScriptExecuteClientCommand(object sender, JavaScriptExecuteClientCommandEventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                // "ok" raises SaveSuccessed with the page's Args; "cancel" and unknown commands
                // raise nothing.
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

                // Runs after the switch for every command, so any command from the page closes and
                // disposes this view.
                MainContainer.GoBack(false);
                Dispose();
            });
        }

        /// <summary>
        /// Raised only for the "ok" command, before navigating back.
        /// </summary>
        public event EventHandler<AddOrUpdateSuccessedEventArgs> SaveSuccessed;

        public string CopyFromCheckinPointId { get; private set; }
        /// <summary>
        /// Returns the copy source id, so it is empty or whitespace when creating a new point
        /// rather than copying one.
        /// </summary>
        public string CheckinPointId => CopyFromCheckinPointId;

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
