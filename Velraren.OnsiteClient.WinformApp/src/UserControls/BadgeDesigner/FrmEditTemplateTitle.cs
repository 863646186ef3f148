/*
 * 胸卡模板名称：编辑（或另存为时填写）模板名称，初始为当前模板的名称，不能为空。
 * 以 OK 关闭时调用方读 Title。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public partial class FrmEditTemplateTitle : FrmBase
    {
        public FrmEditTemplateTitle(UcAddOrUpdateBadgeTemplate ownerDesign, bool isSaveAs = false)
        {
            InitializeComponent();
            // The same form serves renaming and save-as; only the heading text changes.
            lblTitle.Text = isSaveAs
                ? ResourceVisitor.GetString("Badge_Design_SaveAs", "另存为")
                : ResourceVisitor.GetString("Badge_Design_EditName", "修改胸卡名称");
            // A null owner, DataContext or Title leaves the box empty.
            txtTitle.Text = ownerDesign?.DataContext?.Title ?? "";
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input shows a warning and keeps the dialog open, with
            // DialogResult unchanged.
            if (string.IsNullOrWhiteSpace(txtTitle.Text))
            {
                ShowWarning(ResourceVisitor.GetString("Badge_Design_Tips_NameIsNull", "请输入胸卡名称"), "");
                return;
            }
            // Title takes the trimmed text before DialogResult closes the dialog, so it is ready
            // when OK returns; for example "  Guest  " becomes "Guest".
            Title = txtTitle.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
