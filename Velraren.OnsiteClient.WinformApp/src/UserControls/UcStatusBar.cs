/*
 * Shows whether an external network is reachable, as an ok or error icon plus a text label, and
 * hides the text when the panel is folded. The constructor subscribes to the static
 * NetworkStatusMonitor event. OnLoad loads the two localized strings and then calls the same
 * handler once, so the current state shows before any change is reported.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Views;



namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class UcStatusBar : BaseControls.UcBase, ISupportFoldControl
    {
        public UcStatusBar()
        {
            InitializeComponent();

            NetworkStatusMonitor.NetworkStateChanged += DefaultMonitor_NetworkStateChanged;
        }

        public string ConnectedStr { get; set; }

        public string NotConnectedStr { get; set; }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ConnectedStr = ResourceVisitor.GetString("System_NetworkStatus_Connected", "已连接");
            NotConnectedStr = ResourceVisitor.GetString("System_NetworkStatus_NotConnected", "未连接");

            // The sender is null and the args are built from the monitor's current values; the
            // handler reads neither.
            DefaultMonitor_NetworkStateChanged(null, new AppInfrastructure.EventArgs.NetworkStateChangedEventArgs(NetworkStatusMonitor.Connected, NetworkStatusMonitor.ConnectType, NetworkStatusMonitor.HasExtranet));

        }


        private void DefaultMonitor_NetworkStateChanged(object sender, AppInfrastructure.EventArgs.NetworkStateChangedEventArgs e)
        {
            // Only HasExtranet decides the display, so a connected state without an external
            // network still shows as not connected.
            var hasExtranet = NetworkStatusMonitor.HasExtranet;

            this.SafeRunMethod(() =>
            {
                picIcon.Image = hasExtranet ? Properties.Resources.icon_net_ok : Properties.Resources.icon_net_error;

                lblNetworkStatus.Text = hasExtranet ? ConnectedStr : NotConnectedStr;
            });
        }

        /// <summary>
        /// Folded, only the icon stays visible; ShowUnfoldStyle brings the label back.
        /// </summary>
        public void ShowFoldStyle()
        {

            lblNetworkStatus.Visible = false;

        }

        public void ShowUnfoldStyle()
        {

            lblNetworkStatus.Visible = true;
        }
    }
}
