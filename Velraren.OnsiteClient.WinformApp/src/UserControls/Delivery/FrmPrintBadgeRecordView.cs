/*
 * 参会人的胸卡打印记录：经 PrintBadgeRecordPresenter 取该参会人的制证记录，
 * 检票点按 Id 换成名称，按制证时间倒序列出时间、检票点、设备与制证人。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmPrintBadgeRecordView : FrmBase, IPrintBadgeRecordView
    {
        private readonly PrintBadgeRecordPresenter _presenter;
        /// <summary>
        /// Passed to the presenter unchanged on load.
        /// </summary>
        private readonly string _attendeeId;

        public FrmPrintBadgeRecordView(string attendeeId)
        {
            _attendeeId = attendeeId;
            InitializeComponent();
            _presenter = new PrintBadgeRecordPresenter(this);
            lblTitle.Text = ResourceVisitor.GetString("CheckinResultView_Btn_PrintRecord", "查看打印记录");
        }

        /// <summary>
        /// An async void handler has no awaiting caller, so every exception is caught here.
        /// </summary>
        private async void FrmPrintBadgeRecordView_Load(object sender, EventArgs e)
        {
            try
            {
                var records = await _presenter.GetPrintRecords(_attendeeId);
                // No records leaves the grid empty and skips the point lookup.
                if (records == null || records.Count == 0) return;
                // Blank ids are dropped and duplicates merged, so records at points A, A and blank
                // ask only for A.
                var pointIds = records.Select(r => r.CheckinPointId).Where(id => !string.IsNullOrWhiteSpace(id)).Distinct().ToList();
                // When no record has a point id, nothing is fetched and points stays null.
                var points = pointIds.Count == 0 ? null : await _presenter.GetCheckinPoints(pointIds);
                // Records without a time sort last in descending order and get an empty time cell.
                foreach (var record in records.OrderByDescending(r => r.PreparationTime))
                {
                    // A missing or unmatched point id shows an empty name.
                    var pointName = points?.FirstOrDefault(p => p.Id == record.CheckinPointId)?.Name ?? "";
                    dgvRecords.Rows.Add(record.PreparationTime?.ToString("yyyy-MM-dd HH:mm:ss"), pointName, record.DeviceName, record.PreparationName);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
