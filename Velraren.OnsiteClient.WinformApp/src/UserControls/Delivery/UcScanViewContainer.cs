/*
 * Hosts exactly one UcScanView filling this control. It is built on load and again on RefreshView
 * from the saved SelectedCheckPointId, passing the container's Title to the new view.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Views;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 签到员的签到页面: 承载所选签到点的扫描页面
    /// </summary>
    public class UcScanViewContainer : UcBase, IMenuLinkView
    {
        private UcScanView _scanView;

        public UcScanViewContainer()
        {
            this.Margin = new Padding(0);
            this.BackColor = System.Drawing.Color.Transparent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ShowScanView();
        }

        /// <summary>
        /// 重新打开所选签到点的扫描页面
        /// </summary>
        public void RefreshView()
        {
            this.ShowScanView();
        }

        private void ShowScanView()
        {
            // The old view is removed and disposed before a new one is created, so a refresh never
            // leaves two scan views or their handlers alive.
            if (this._scanView != null)
            {
                this.Controls.Remove(this._scanView);
                this._scanView.Dispose();
            }
            // 签到点详情由扫描页面的签到行为器加载
            this._scanView = new UcScanView(new CheckinPoint { Id = ClientRuntimes.Settings.SelectedCheckPointId })
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Title = this.Title
            };
            // The new view is added without checking the id, so an unset or stale
            // SelectedCheckPointId is passed on to the scan view as it is.
            this.Controls.Add(this._scanView);
        }
    }
}
