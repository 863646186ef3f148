/*
 * 设备管理中的身份证读卡器面板：读卡器由外接设备管理程序驱动，这里显示它报告的连接状态，
 * 状态变化（ExternalDeviceMonitor.DeviceStateChanged）时刷新。
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using System;
using System.Linq;

namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    public partial class UcDeviceIdCardReaderView : UcBase, IMenuLinkView
    {
        public UcDeviceIdCardReaderView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer the monitor singleton is not touched, so the label keeps its
            // design-time "未连接" text.
            if (DesignMode) return;
            lblTitle.Text = Title;
            // The subscription lasts until OnHandleDestroyed removes it, so the singleton stops
            // calling into this control once its handle is gone.
            ExternalDeviceMonitor.Instance.DeviceStateChanged += Monitor_DeviceStateChanged;
            // Subscribing first and then reading lets a change during load reach the label either
            // way.
            RefreshView();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            ExternalDeviceMonitor.Instance.DeviceStateChanged -= Monitor_DeviceStateChanged;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// The event arguments are ignored. Every change re-reads all reported states, whichever
        /// device raised it.
        /// </summary>
        private void Monitor_DeviceStateChanged(object sender, EventArgs e)
        {
            this.SafeRunMethod(RefreshView);
        }

        public void RefreshView()
        {
            // UcDeviceRfid uses the same helper, so both panels format their state text
            // identically.
            lblState.Text = DeviceStateText(DeviceType.IdCardReader);
        }

        /// <summary>
        /// 指定类型设备的状态文字，没有该类设备报告时为“未连接”
        /// </summary>
        internal static string DeviceStateText(DeviceType deviceType)
        {
            // Only the first reported state of this type counts. The result is null when no device
            // of the type has reported.
            var state = ExternalDeviceMonitor.Instance.GetDeviceStates().FirstOrDefault(s => s.DeviceType == deviceType);
            // With no report, the text comes from Disconnected.
            var text = ExternalDeviceMonitor.Instance.GetDeviceStateStr(state?.NewState ?? ExternalDeviceState.Disconnected);
            // With no report the result is only the state text. Otherwise the device name comes
            // first, then two spaces, then the state text.
            return state == null ? text : $"{state.DeviceName}  {text}";
        }
    }
}
