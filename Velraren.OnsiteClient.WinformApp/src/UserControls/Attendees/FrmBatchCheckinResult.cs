/*
 * Shows the outcome of a batch check-in or check-out. The constructor sets the title and the two
 * tab captions for the chosen mode, each with its list's count, then fills each tab with a result
 * list control built from that list and the shared fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
	public partial class FrmBatchCheckinResult : FrmBase
	{
		/// <summary>
		/// Any mode other than CheckOut gets check-in wording. A null list shows its label with no
		/// count, because the null-conditional Count formats as empty text.
		/// </summary>
		public FrmBatchCheckinResult(List<CheckinResult> successList, List<CheckinResult> failedList, List<BventField> fields, CheckInModes checkInModes)
		{
			InitializeComponent();
			if (checkInModes == CheckInModes.CheckOut)
			{
				tabFailed.Text = $"{ResourceVisitor.GetString(@"CheckinResultView_Title_Failed_Checkin", @"签出失败") }  {failedList?.Count}";
				tabSuccess.Text = $"{ResourceVisitor.GetString(@"CheckinResultView_Title_Success_Checkin", @"签出成功")} {successList?.Count}";
				lblTitle.Text = ResourceVisitor.GetString(@"ScanBatchCheckinView_Lable_BatchCheckOut_Result", @"批量签出结果");
			}
			else
			{
				tabFailed.Text = $"{ResourceVisitor.GetString(@"CheckinResultView_Title_Failed_Checkin", @"签到失败")} {failedList?.Count}";
				tabSuccess.Text = $"{ResourceVisitor.GetString(@"CheckinResultView_Title_Success_Checkin", @"签到成功")} {successList?.Count}";
				lblTitle.Text = ResourceVisitor.GetString(@"ScanBatchCheckinView_Lable_BatchCheckin_Result", @"批量签到结果");
			}
			// Null inputs become empty lists, so each result control always receives a list. The
			// last argument is false here and true for the success tab.
			var ucViewFailed = new UcBatchCheckinResultList(failedList ?? new List<CheckinResult>(), fields ?? new List<BventField>(), false);
			tabFailed.Controls.Add(ucViewFailed);
			var ucViewSuccess = new UcBatchCheckinResultList(successList ?? new List<CheckinResult>(), fields ?? new List<BventField>(), true);
			tabSuccess.Controls.Add(ucViewSuccess);
		}

        private void btnClose_Click(object sender, EventArgs e)
        {
			this.Close();
        }
    }
}
