/*
 * 门卫（检票员）登录的账号信息：显示登录账号与填写的检票员信息，只能退出登录。
 * 退出经 LoginUserDetailPresenter.LogoutAsync，成功后以 OK 关闭，由调用方重启或回到登录。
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
    public partial class FrmUserInfoClerk : FrmBase, ILoginUserDetailView
    {
        /// <summary>
        /// Built with this form as its ILoginUserDetailView.
        /// </summary>
        private readonly LoginUserDetailPresenter _presenter;

        /// <summary>
        /// Read after InitView in OnLoad; null gives an empty name label.
        /// </summary>
        public LoginUser DataContext { get; set; }

        public FrmUserInfoClerk()
        {
            InitializeComponent();
            _presenter = new LoginUserDetailPresenter(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _presenter.InitView();
            lblTitle.Text = ResourceVisitor.GetString("LoginUserView_Title", "账号信息");
            btnLogout.Text = ResourceVisitor.GetString("LoginUserView_Btn_Logout", "退出登录");
            // A missing clerk is replaced by an empty ClerkUser, so the join below needs no null
            // check on the clerk itself.
            var clerk = ClientRuntimes.Settings.CurrentClerkUser ?? new ClerkUser();
            lblName.Text = DataContext?.LoginUserName ?? "";
            // string.Join treats null elements as empty, so Name "A", Mobile null and Company "B"
            // give "A    B", with both separators kept.
            lblOrg.Text = string.Join("  ", new[] { clerk.Name, clerk.Mobile, clerk.Company });
        }

        /// <summary>
        /// HideProgress runs in every case; if logout returns false or throws, the dialog stays
        /// open.
        /// </summary>
        private async void btnLogout_Click(object sender, EventArgs e)
        {
            try
            {
                if (await _presenter.LogoutAsync())
                {
                    // This form sets no operation type, so OK on its own means the logout
                    // succeeded.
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without logging out.
            DialogResult = DialogResult.Cancel;
        }
    }
}
