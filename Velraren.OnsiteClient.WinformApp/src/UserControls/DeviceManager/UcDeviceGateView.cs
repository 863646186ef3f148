/*
 * 设备管理中的无障碍闸机面板：列出本机保存的闸机（DeviceGatePersenter.GetList），
 * 添加或双击编辑时打开 FrmDeviceGate，确定后刷新列表；删除前先确认。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    public partial class UcDeviceGateView : UcBase, IDeviceGateView, IMenuLinkView
    {
        /// <summary>
        /// Created with this view as its argument; listing and deleting gates both go through it.
        /// </summary>
        private readonly DeviceGatePersenter _persenter;

        /// <summary>
        /// 列表中选中的闸机
        /// </summary>
        public Gate DataContext { get; set; }

        public UcDeviceGateView()
        {
            InitializeComponent();
            _persenter = new DeviceGatePersenter(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer, the presenter is not queried for gates.
            if (DesignMode) return;
            lblTitle.Text = Title;
            RefreshView();
        }

        public async void RefreshView()
        {
            try
            {
                // Rows are cleared before the await, so the grid stays empty while the list loads
                // or if loading fails.
                dgvGates.Rows.Clear();
                foreach (var gate in await _persenter.GetList())
                {
                    var index = dgvGates.Rows.Add(gate.GateName, gate.CommunicationMode == "COM" ? gate.SerialPort : $"{gate.Ip}:{gate.Port}", gate.Status);
                    // The Gate is stored in the row Tag so selection can be mapped back to the
                    // object.
                    dgvGates.Rows[index].Tag = gate;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Null when no row is current or its Tag is not a Gate.
        /// </summary>
        private Gate SelectedGate => dgvGates.CurrentRow?.Tag as Gate;

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmDeviceGate())
            {
                // The list is reloaded only when the dialog returns OK, so cancelling keeps the
                // grid as it was.
                if (frm.ShowDialog() == DialogResult.OK) RefreshView();
            }
        }

        private void dgvGates_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0 || SelectedGate == null) return;
            using (var frm = new FrmDeviceGate(SelectedGate))
            {
                if (frm.ShowDialog() == DialogResult.OK) RefreshView();
            }
        }

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            // The selection is copied into DataContext before confirming, so DataContext still
            // holds the chosen gate when Delete is called.
            DataContext = SelectedGate;
            if (DataContext == null) return;
            // Anything other than OK from the question box cancels the delete.
            if (ShowQuestion(ResourceVisitor.GetString("DeviceView_Gate_Tips_Delete", "确定删除该闸机吗？")) != DialogResult.OK) return;
            try
            {
                // The grid is reloaded only when the presenter reports the delete succeeded.
                if (await _persenter.Delete(DataContext)) RefreshView();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }
    }
}
