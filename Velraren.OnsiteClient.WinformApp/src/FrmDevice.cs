/*
 * 设备管理：左侧 UcDeviceMenu 列出各类设备，选中一项时右侧显示它的设置面板（菜单项的 LinkControl）。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmDevice : FrmBase
    {
        public FrmDevice()
        {
            InitializeComponent();
            // Set after InitializeComponent, which assigns the designer's title text, so the
            // resource string replaces it.
            lblTitle.Text = ResourceVisitor.GetString("DeviceView_Title", "设备管理");
        }

        private void ucDeviceMenu_SelectedMenuChanged(object sender, SelectedMenuChangedEventArgs e)
        {
            // A null selection, or a menu item whose LinkControl is missing or not a Control,
            // leaves the current panel unchanged.
            if (e.SelectedMenuItem?.LinkControl is Control view)
            {
                // Clear detaches the previous view without disposing it, so the same instance can
                // be added again when its item is reselected.
                panelContent.Controls.Clear();
                panelContent.Controls.Add(view);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
