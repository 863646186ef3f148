/*
 * 领证方式：本人领取或代领。选择后以 OK 关闭，调用方读 IsReciveBySelf。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmSelectCertificateReciveMode : FrmBase
    {
        /// <summary>
        /// 是否本人领取
        /// </summary>
        public bool IsReciveBySelf { get; private set; }

        public FrmSelectCertificateReciveMode()
        {
            InitializeComponent();
            // Designer texts are replaced by resource strings, with the same text as fallback.
            lblTitle.Text = ResourceVisitor.GetString("CollectBadge_SelectMode_Title", "请选择领证方式");
            btnSelf.Text = ResourceVisitor.GetString("CollectBadge_SelectMode_Self", "本人领取");
            btnInstead.Text = ResourceVisitor.GetString("CollectBadge_SelectMode_Instead", "代领");
        }

        private void btnSelf_Click(object sender, EventArgs e)
        {
            // Set before DialogResult, since setting DialogResult closes the modal form and the
            // caller then reads IsReciveBySelf.
            IsReciveBySelf = true;
            DialogResult = DialogResult.OK;
        }

        private void btnInstead_Click(object sender, EventArgs e)
        {
            // Same flow as self pickup, but it records that someone else collects.
            IsReciveBySelf = false;
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves IsReciveBySelf at its default false, so callers must check the result
            // before trusting it.
            DialogResult = DialogResult.Cancel;
        }
    }
}
