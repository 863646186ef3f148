/*
 * 设备管理中的摄像头面板：列出系统中的视频输入设备，选中的一项保存为采集头像所用的摄像头
 * （ExternalDeviceConfig.Camera，FrmPhotograph 按它打开摄像头）。
 */
using AForge.Video.DirectShow;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Presenters.ExternalDevice;
using Velraren.OnsiteClient.Views;
using System;

namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    public partial class UcDeviceCamera : UcBase, IMenuLinkView
    {
        public UcDeviceCamera()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer, no devices are enumerated and no configuration is read or written.
            if (DesignMode) return;
            lblTitle.Text = Title;
            RefreshView();
            // Subscribed only after RefreshView has set the saved camera, so that first selection
            // is not written back as a change.
            cmbCamera.SelectedIndexChanged += cmbCamera_SelectedIndexChanged;
        }

        public void RefreshView()
        {
            cmbCamera.Items.Clear();
            // The list is rebuilt on each refresh and holds moniker strings, which is also the
            // form saved in the config.
            var cameras = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            for (int i = 0; i < cameras.Count; i++)
            {
                cmbCamera.Items.Add(cameras[i].MonikerString);
            }
            // The saved value is matched against the moniker strings just added.
            cmbCamera.SelectedItem = ExternalDeviceConfigManager.Instance.GetConfig().Camera;
        }

        private void cmbCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a string item is saved, so a null selection never overwrites the stored camera.
            if (cmbCamera.SelectedItem is string camera)
            {
                ExternalDeviceConfigManager.Instance.SaveCamera(camera);
            }
        }
    }
}
