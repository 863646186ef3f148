/*
 * 登录用户信息：显示当前账号与所在组织，可退出登录或切换组织。
 * 退出登录经 LoginUserDetailPresenter.LogoutAsync（退出会议、清除会议缓存、注销令牌并清除本地设置），
 * 成功后 OperateType 为 "Logout" 并以 OK 关闭；切换组织只把 OperateType 设为 "ChangeOrg" 并以 OK 关闭，
 * 由调用方（FrmMain.ShowChangeOrg）完成切换。
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmUserInfo : FrmBase, ILoginUserDetailView
    {
        /// <summary>
        /// Built with this form as its ILoginUserDetailView.
        /// </summary>
        private readonly LoginUserDetailPresenter _presenter;

        /// <summary>
        /// 操作类型："Logout" 退出登录，"ChangeOrg" 切换组织
        /// </summary>
        public string OperateType { get; private set; } = "";

        /// <summary>
        /// Read in OnLoad after InitView runs, so a value assigned before then is the one shown;
        /// null gives an empty name label.
        /// </summary>
        public LoginUser DataContext { get; set; }

        public FrmUserInfo()
        {
            InitializeComponent();
            _presenter = new LoginUserDetailPresenter(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, then the presenter initialises the view,
            // and only then are the labels filled.
            base.OnLoad(e);
            _presenter.InitView();
            lblTitle.Text = ResourceVisitor.GetString("LoginUserView_Title", "账号信息");
            btnLogout.Text = ResourceVisitor.GetString("LoginUserView_Btn_Logout", "退出登录");
            btnChangeOrg.Text = ResourceVisitor.GetString("LoginUserView_Btn_ChangeOrg", "切换组织");
            lblName.Text = DataContext?.LoginUserName ?? "";
            // The organization name comes from the runtime settings, not from DataContext; a
            // missing organization gives empty text.
            lblOrg.Text = ClientRuntimes.Settings.CurrentOrganization?.Name ?? "";
        }

        /// <summary>
        /// The finally runs whether logout succeeds, returns false or throws; on false or an
        /// exception the dialog stays open and OperateType keeps its value.
        /// </summary>
        private async void btnLogout_Click(object sender, EventArgs e)
        {
            try
            {
                if (await _presenter.LogoutAsync())
                {
                    // Set before DialogResult so that the caller sees it once ShowDialog returns.
                    OperateType = "Logout";
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// No switching is done here; the caller acts on OperateType after ShowDialog returns OK.
        /// </summary>
        private void btnChangeOrg_Click(object sender, EventArgs e)
        {
            OperateType = "ChangeOrg";
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves OperateType as the empty string.
            DialogResult = DialogResult.Cancel;
        }
    }
}
