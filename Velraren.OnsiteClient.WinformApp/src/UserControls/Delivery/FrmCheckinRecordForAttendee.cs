/*
 * 参会人的签到记录：按时间倒序列出签到时间、检票点、方向与设备。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmCheckinRecordForAttendee : FrmBase
    {
        /// <summary>
        /// Records to list, as given by the caller.
        /// </summary>
        private readonly List<CheckinRecord> _records;

        public FrmCheckinRecordForAttendee(string title, List<CheckinRecord> records)
        {
            // A null list becomes empty, so OnLoad shows an empty grid instead of failing.
            _records = records ?? new List<CheckinRecord>();
            InitializeComponent();
            lblTitle.Text = title;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Newest check-in first. Rows are added on each load from the held list.
            foreach (var record in _records.OrderByDescending(r => r.CheckinTime))
            {
                // Values fill cells in column order: formatted time, check-in point, direction,
                // device.
                dgvRecords.Rows.Add(record.CheckinTime.ToString("yyyy-MM-dd HH:mm:ss"), record.CheckInPointName, record.Direction, record.DeviceName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel closes the modal dialog. This view never returns OK.
            DialogResult = DialogResult.Cancel;
        }
    }
}
