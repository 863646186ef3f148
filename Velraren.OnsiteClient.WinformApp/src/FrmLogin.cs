/*
 * The login dialog that Program shows first and FrmMain shows again on a re-login. It holds the
 * account/password and the account/code login (the code is sent after FrmAuthCode's picture check),
 * a tenant id box for an account under a main account id (a clerk signs in without it, with an
 * account starting with #; the clerk's event is then pulled), the service type and language
 * choices the presenter keeps,
 * and an error label that the presenter's ErrorMsg fills through RenderErrorMsg. A saved client token
 * makes the presenter ask for an automatic login when the dialog is shown. The dialog closes as OK
 * once a login succeeds (the presenter has then saved the token and the user into RuntimeSettings).
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmLogin : FrmBase, IUserLoginView
    {
        /// <summary>
        /// The presenter is given this form as its IUserLoginView, and the properties below are the
        /// values the two share.
        /// </summary>
        private readonly UserLoginPresenter _presenter;

        /// <summary>
        /// 重新登录时禁止自检升级（FrmMain.ShowLoginView 设置）
        /// </summary>
        public bool IsDisableDectectNewVersion { get; set; }

        /// <summary>
        /// 用户是否取消了升级（Program 交给主窗体）
        /// </summary>
        public bool IsCancelUpgrade { get; private set; }

        /// <summary>
        /// ShowLoginMode treats any value other than "Code" as password login, and btnLogin_Click
        /// turns "Auto" into "Account" before a manual login.
        /// </summary>
        public string LoginMode { get; set; } = "Account";
        public bool LoginByTenantId
        {
            // Backed directly by the checkbox, so setting a new value also raises CheckedChanged,
            // which shows or hides the tenant id box.
            get => this.chkClerk.Checked;
            set => this.chkClerk.Checked = value;
        }
        /// <summary>
        /// 主账号ID登录时为输入的主账号ID，否则为账号本身（签到员以 # 开头的账号登录，不用主账号ID）
        /// </summary>
        public string TenantId
        {
            // With the box unchecked and account " #abc ", the getter returns "#abc". When it is
            // checked, the getter returns the trimmed tenant box text, even if that text is empty.
            get => this.LoginByTenantId ? this.txtTenantId.Text.Trim() : this.Account;
            // The setter writes the box whatever the checkbox state, but the getter ignores that
            // text until the box is checked.
            set => this.txtTenantId.Text = value;
        }
        public string AppServiceType
        {
            // With nothing selected, the getter falls back to the default service type's code.
            get => (this.cmbServiceType.SelectedItem as AppServiceTypeEnum)?.Code ?? AppServiceTypeEnum.Default.Code;
            // An unknown code selects the default entry instead of clearing the selection; Cast
            // relies on the constructor adding only AppServiceTypeEnum items.
            set => this.cmbServiceType.SelectedItem = this.cmbServiceType.Items.Cast<AppServiceTypeEnum>().FirstOrDefault(x => x.Code == value) ?? AppServiceTypeEnum.Default;
        }
        public string AppCultureName
        {
            // Returns null when nothing is selected.
            get => this.cmbLanguage.SelectedItem as string;
            set => this.cmbLanguage.SelectedItem = value;
        }
        public string Account
        {
            // Trimmed here, so the "@" checks, the tenant id fallback and the empty-account check
            // all see the same value.
            get => this.txtAccount.Text.Trim();
            set => this.txtAccount.Text = value;
        }
        public string Password
        {
            // The password is not trimmed, so leading and trailing spaces are kept as typed.
            get => this.txtPassword.Text;
            set => this.txtPassword.Text = value;
        }
        public string Code
        {
            get => this.txtCode.Text.Trim();
            set => this.txtCode.Text = value;
        }
        public bool IsMobile { get; set; }
        public bool AutoLogin { get; set; }
        public List<LoginRecord> AutoCompletedSource
        {
            get => _autoCompletedSource;
            set
            {
                // Null becomes an empty list, so the getter never returns null.
                _autoCompletedSource = value ?? new List<LoginRecord>();
                // The autocomplete entries are rebuilt through UiInvoke, replacing earlier ones;
                // records with a blank account are left out, and duplicates are kept.
                this.UiInvoke(() =>
                {
                    this.txtAccount.AutoCompleteCustomSource.Clear();
                    this.txtAccount.AutoCompleteCustomSource.AddRange(_autoCompletedSource.Select(x => x.Account).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray());
                });
            }
        }
        private List<LoginRecord> _autoCompletedSource = new List<LoginRecord>();
        /// <summary>
        /// Setting ErrorMsg or ErrorType only changes state; nothing shows until RenderErrorMsg
        /// runs.
        /// </summary>
        public string ErrorMsg { get; set; }
        public LoginErrorType ErrorType { get; set; }

        public void RenderErrorMsg()
        {
            this.UiInvoke(() =>
            {
                this.lblError.Text = this.ErrorMsg;
                // A blank or whitespace message hides the label instead of showing an empty line.
                this.lblError.Visible = !string.IsNullOrWhiteSpace(this.ErrorMsg);
            });
        }

        /// <summary>
        /// Each login and code request starts here, so an earlier message and error type never
        /// linger into the next attempt.
        /// </summary>
        public void ClearErrorMsg()
        {
            this.ErrorMsg = "";
            this.ErrorType = LoginErrorType.None;
            this.RenderErrorMsg();
        }

        public FrmLogin()
        {
            InitializeComponent();
            // The items are the enum objects themselves; DisplayMember shows their Name, while
            // AppServiceType reads their Code.
            this.cmbServiceType.Items.AddRange(new object[] { AppServiceTypeEnum.Default, AppServiceTypeEnum.Overseas });
            this.cmbServiceType.DisplayMember = "Name";
            // These two culture names are the only choices the language box offers.
            this.cmbLanguage.Items.AddRange(new object[] { "zh-CN", "en-US" });
            _presenter = new UserLoginPresenter(this);
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            this.lblTitle.Text = ResourceVisitor.GetString("LoginView_Lable_Title", "登录会议助手");
            this.AppCultureName = _presenter.LoadCurrentAppCultureName();
            this.AppServiceType = AppServiceTypeEnum.Default.Code;
            this.ShowLoginMode();
            // InitView runs last, after the defaults above are set, so any values it puts on the
            // view are not overwritten by them.
            _presenter.InitView();
        }

        /// <summary>
        /// Runs on Shown, not Load, so the loading layer of the automatic login appears over a
        /// visible form; AutoLogin has to be set before then.
        /// </summary>
        private async void FrmLogin_Shown(object sender, EventArgs e)
        {
            // 已保存令牌：展示后自动登录
            if (this.AutoLogin)
            {
                // If the automatic login fails, the error label is shown and the dialog stays open
                // for a manual login.
                await this.RunLoginAsync(ResourceVisitor.GetString("LoginView_Tips_Logging", "自动登录中..."), async () => (await _presenter.AutoLogin()).Body.IsSuccess);
            }
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            this.ClearErrorMsg();
            // A mode of "Auto" becomes "Account" here, so a button press is never treated as
            // automatic; "Code" is kept.
            if (this.LoginMode == "Auto")
            {
                this.LoginMode = "Account";
            }
            this.IsMobile = !this.Account.Contains("@");
            await this.RunLoginAsync(ResourceVisitor.GetString("LoginView_Tips_Login", "登录中..."), async () => (await _presenter.DoLogin()).Body.IsSuccess);
        }

        /// <summary>
        /// 执行登录：成功则以 OK 关闭，失败则显示错误信息
        /// </summary>
        private async Task RunLoginAsync(string tips, Func<Task<bool>> login)
        {
            bool ok;
            // The loading layer is disposed when the using block ends, before the dialog closes or
            // the error is rendered.
            using (new LoadingLayer(tips, this, false))
            {
                try
                {
                    ok = await login();
                    // Success alone does not close the dialog. A non-clerk then has an
                    // organization chosen, and a clerk has its event data synced; an exception in
                    // either step counts as a failed login.
                    if (ok && !ClientRuntimes.IsClerk())
                    {
                        await this.SelectOrganizationAsync();
                    }
                    else if (ok)
                    {
                        // 签到员：拉取所负责会议的数据，主窗体的签到点列表读本地的签到点
                        await _presenter.ExecuteActivedBventDataSyncAsync();
                    }
                }
                catch (Exception ex)
                {
                    // 与 FrmBase.HandleException 一样取内层异常的消息（模型把本地接口的错误包在“网络异常”里）
                    this.ErrorType = LoginErrorType.System;
                    // The error type becomes System, so the label shows the inner message when
                    // there is one.
                    this.ErrorMsg = ex.InnerException?.Message ?? ex.Message;
                    ok = false;
                }
            }
            if (ok)
            {
                // Setting DialogResult closes the modal dialog, and the caller receives OK.
                this.DialogResult = DialogResult.OK;
                return;
            }
            // Reached for a false result, showing the presenter's message, and for a caught
            // exception, showing the message set in the catch.
            this.RenderErrorMsg();
        }

        /// <summary>
        /// 主账号登录后确定所在组织：保留上次的组织（仍在可选列表中时），否则取第一个；会议列表按该组织读取
        /// </summary>
        private async Task SelectOrganizationAsync()
        {
            // A null list is treated as empty; with no organizations the method returns without
            // touching the settings, and the login still closes as OK.
            var orgs = await _presenter.GetPlannerOrgsAsync() ?? new List<Organization>();
            // For example, with orgs [A, B] and a saved TopOrgId of B, B is kept; if the saved id
            // is not in the list, A is taken.
            var org = orgs.FirstOrDefault(x => x.Id == ClientRuntimes.Settings.TopOrgId) ?? orgs.FirstOrDefault();
            if (org == null)
            {
                return;
            }
            ClientRuntimes.Settings.OrganizationList = orgs;
            ClientRuntimes.Settings.TopOrgId = org.Id;
            ClientRuntimes.Settings.CurrentOrganization = org;
            // The settings are saved before the switch call, so they already hold the new
            // organization even if SwitchOrganizationAsync throws and the login is reported as
            // failed.
            ClientRuntimes.SaveCurrentSettings();
            await _presenter.SwitchOrganizationAsync(org.Id);
        }

        private void btnSendCode_Click(object sender, EventArgs e)
        {
            this.ClearErrorMsg();
            // An empty account stops here with the Account error type, and no code dialog opens.
            if (string.IsNullOrWhiteSpace(this.Account))
            {
                this.ErrorType = LoginErrorType.Account;
                this.ErrorMsg = ResourceVisitor.GetString("LoginView_Tips_Error_Account", "账号不能为空");
                this.RenderErrorMsg();
                return;
            }
            this.IsMobile = !this.Account.Contains("@");
            // The code dialog receives the trimmed account and the mobile flag; its result is
            // ignored, and the using block disposes it.
            using (var frm = new FrmAuthCode(this.Account, this.IsMobile))
            {
                frm.ShowDialog(this);
            }
        }

        private void lnkLoginMode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // "Code" switches to "Account", and any other value, including "Auto", switches to
            // "Code".
            this.LoginMode = this.LoginMode == "Code" ? "Account" : "Code";
            this.ClearErrorMsg();
            this.ShowLoginMode();
        }

        private void ShowLoginMode()
        {
            bool byCode = this.LoginMode == "Code";
            this.txtPassword.Visible = !byCode;
            this.txtCode.Visible = byCode;
            this.btnSendCode.Visible = byCode;
            this.lnkLoginMode.Text = byCode
                ? ResourceVisitor.GetString("LoginView_Btn_AccountLogin", "密码登录")
                : ResourceVisitor.GetString("LoginView_Btn_CodeLogin", "验证码登录");
        }

        private void chkClerk_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the box does not clear its text; the TenantId getter simply ignores it while
            // the box is unchecked.
            this.txtTenantId.Visible = this.chkClerk.Checked;
        }

        private async void cmbServiceType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user changes, so the assignment in Load does
            // not trigger this call.
            await _presenter.SetCurrentAppServiceType(this.AppServiceType);
        }

        private async void cmbLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The language is saved to settings before the presenter switches the culture, so it
            // stays saved even if that call fails.
            ClientRuntimes.Settings.Language = this.AppCultureName;
            ClientRuntimes.SaveCurrentSettings();
            await _presenter.SetCurrentAppCulture(this.AppCultureName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without logging in.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
