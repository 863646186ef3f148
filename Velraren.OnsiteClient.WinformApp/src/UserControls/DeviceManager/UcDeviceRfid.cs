/*
 * 设备管理中的 RFID 读卡器面板：显示外接设备管理程序报告的读卡器状态，
 * 以及绑卡时是否校验 RFID（ExternalDeviceConfig.RfidCheck，"1" 为校验，绑卡窗体读取它）。
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Presenters.ExternalDevice;
using Velraren.OnsiteClient.Views;
using System;

namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    public partial class UcDeviceRfid : UcBase, IMenuLinkView
    {
        public UcDeviceRfid()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode) return;
            lblTitle.Text = Title;
            RefreshView();
            // Attaching the handler after RefreshView keeps the initial Checked assignment from
            // re-saving the config.
            chkRfidCheck.CheckedChanged += chkRfidCheck_CheckedChanged;
        }

        public void RefreshView()
        {
            // This uses the shared helper, so a missing reader shows the Disconnected text.
            lblState.Text = UcDeviceIdCardReaderView.DeviceStateText(DeviceType.RfidReader);
            // Only "1" counts as checked. Null or any other stored value shows unchecked.
            chkRfidCheck.Checked = ExternalDeviceConfigManager.Instance.GetConfig().RfidCheck == "1";
        }

        private void chkRfidCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored as the string "1" or "0", matching the comparison in
            // RefreshView.
            ExternalDeviceConfigManager.Instance.SaveRfidCheck(chkRfidCheck.Checked ? "1" : "0");
        }
    }
}
