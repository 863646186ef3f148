/*
 * 设备管理中的打印机面板：列出已安装的打印机，选中的一项保存为默认打印机（ExternalDeviceConfig.Pinter）。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Presenters.ExternalDevice;
using Velraren.OnsiteClient.Views;
using System;
using System.Drawing.Printing;

namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    public partial class UcDevicePrinter : UcBase, IMenuLinkView
    {
        public UcDevicePrinter()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode) return;
            lblTitle.Text = Title;
            // The list is filled and the saved printer selected before the handler is attached.
            // That way, restoring the selection does not write the same printer back to the
            // config.
            RefreshView();
            cmbPrinter.SelectedIndexChanged += cmbPrinter_SelectedIndexChanged;
        }

        public void RefreshView()
        {
            // Clearing drops the selection too. When this runs after load, the handler fires with
            // no selected item.
            cmbPrinter.Items.Clear();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cmbPrinter.Items.Add(printer);
            }
            // If the saved name is null or no longer installed, no entry matches and the box stays
            // without a selection.
            cmbPrinter.SelectedItem = ExternalDeviceConfigManager.Instance.GetConfig().Pinter;
        }

        private void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type check skips the cleared state, where SelectedItem is null, so an empty
            // selection is never saved.
            if (cmbPrinter.SelectedItem is string printer)
            {
                ExternalDeviceConfigManager.Instance.SavePinter(printer);
            }
        }
    }
}
