/*
 * 检票员信息：填写当前检票员的姓名、手机、公司（Settings.CurrentClerkUser），签到、绑卡等记录的备注取自这里。
 * 确定时写回运行时设置并保存。
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmClerkInfo : FrmBase
    {
        /// <summary>
        /// When no clerk is stored yet, a blank ClerkUser fills the boxes, so the form opens with
        /// that type's default values instead of failing on a null setting.
        /// </summary>
        public FrmClerkInfo()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblTitle.Text = ResourceVisitor.GetString("ClerkInfoView_Title", "检票员信息");
            var clerk = ClientRuntimes.Settings.CurrentClerkUser ?? new ClerkUser();
            txtName.Text = clerk.Name;
            txtMobile.Text = clerk.Mobile;
            txtCompany.Text = clerk.Company;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // A new ClerkUser replaces the stored one instead of being edited in place; values are
            // trimmed, so surrounding spaces never reach the settings, and empty boxes are saved
            // as empty strings.
            ClientRuntimes.Settings.CurrentClerkUser = new ClerkUser
            {
                Name = txtName.Text.Trim(),
                Mobile = txtMobile.Text.Trim(),
                Company = txtCompany.Text.Trim()
            };
            ClientRuntimes.SaveCurrentSettings();
            // Saving runs first; setting DialogResult then closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel closes without touching the settings, so anything typed is dropped.
            DialogResult = DialogResult.Cancel;
        }
    }
}
