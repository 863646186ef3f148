/*
 * Lists the exhibitors in Entites in a grid, one row each, with the Exhibitor kept in the row's
 * Tag, and turns clicks on the row buttons into check-in, badge printing or badge handing. The
 * caller must set Entites, ScanRecord and CurrentCheckInPoint before the control loads, because
 * OnLoad localizes the button text and then calls BindData to fill the rows. A check-in click may
 * first collect the checker's name and phone into the shared ScanRecord, then raises
 * SelectOrganizationCheckin with that record and the row's exhibitor. Clicking the check-in status
 * of a signed-in row opens a floating UcOrgCheckinInfo, and any later content click or blank-area
 * click disposes it.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.Organization;
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
	public partial class UcCheckinOrganizationMultipleView : UcBase, ICheckinOrganizationFoundMultipleView
	{
		/// <summary>
		/// Built with a null argument in the constructor and used only for the online signed-in
		/// call before a check-in.
		/// </summary>
		private readonly AttendeeDetailPersenter _presenter;
		/// <summary>
		/// Holds at most one popup at a time; each new popup replaces one that has already been
		/// disposed.
		/// </summary>
		private UcOrgCheckinInfo _ucOrgCheckinInfo;

		/// <summary>
		/// Read once by BindData; a null list gives an empty grid and a count of 0 in the status
		/// text.
		/// </summary>
		public IList<Exhibitor> Entites { get; set; }

		/// <summary>
		/// 签到会议数据
		/// </summary>
		public ScanRecord ScanRecord { get; set; }

		/// <summary>
		/// Dereferenced without a null check when a check-in cell is clicked, and passed to both
		/// badge dialogs.
		/// </summary>
		public CheckinPoint CurrentCheckInPoint { get; set; }

		public List<BventField> CheckinFieldSettings { get; set; }

		public event EventHandler ClickContinue;
		public event EventHandler ClickSpace;
		public event EventHandler<SearchOnlineEventArgs> SearchOnline;

		public string Direction => "签到";

		public event EventHandler<SelectOrganizationCheckinEventArgs> SelectOrganizationCheckin;

		/// <summary>
		/// The resource text replaces the designer's button caption, so the caption depends on the
		/// loaded resources.
		/// </summary>
		public UcCheckinOrganizationMultipleView(CheckInModes checkinMode)
		{
			InitializeComponent();
			_presenter = new AttendeeDetailPersenter(null);
			this.btnContinue.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Continue");
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Each button column draws its ButtonText on every row, so setting it on the column
			// here labels all rows.
			this.colCheckIn.ButtonText = ResourceVisitor.GetString("CheckinResultView_Btn_CheckIn", "签到");
			this.colPrint.ButtonText = ResourceVisitor.GetString("CheckinResultView_Btn_PrintBadge", "制证");
			this.colReceive.ButtonText = ResourceVisitor.GetString("CheckinResultView_Btn_CollectBadge", "领证");

			this.BindData();
		}

		/// <summary>
		/// 绑定数据
		/// </summary>
		protected virtual void BindData()
		{
			// Assigns a whole new style object, so the colors and alignment from the designer's
			// header style no longer apply; only this font and the grid defaults remain.
			dgvOrganizations.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle() { Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134) };
			// The first two headers come from attendee field names and the rest from exhibitor
			// field names.
			this.colStatus.HeaderText = "AttendeeStatus".GetAttendeeFieldDisplayName();
			this.colCheckinStatus.HeaderText = "CheckinStatus".GetAttendeeFieldDisplayName();
			this.colName.HeaderText = "Name".GetExhibitorFieldDisplayName();
			this.colBoothNumber.HeaderText = "OfflineBoothNumber".GetExhibitorFieldDisplayName();
			this.colBoothArea.HeaderText = "BoothArea".GetExhibitorFieldDisplayName();
			this.colRemark.HeaderText = "BusinessRemark".GetExhibitorFieldDisplayName();
			this.colAgencyName.HeaderText = "AgencyName".GetExhibitorFieldDisplayName();
			this.colContactName.HeaderText = "ContactsFullName".GetExhibitorFieldDisplayName();
			this.colContactsPhone.HeaderText = "ContactsPhone".GetExhibitorFieldDisplayName();
			this.colCertificateCount.HeaderText = "TotalCertificateCount".GetExhibitorFieldDisplayName();
			this.colPrintCount.HeaderText = "TotalPrintCertificateCount".GetExhibitorFieldDisplayName();
			this.colCertReceivedCount.HeaderText = "TotalReceiveCertificateCount".GetExhibitorFieldDisplayName();
			this.colCheckInUserName.HeaderText = "CheckinName".GetExhibitorFieldDisplayName();
			this.colCheckInUserPhone.HeaderText = "CheckinPhone".GetExhibitorFieldDisplayName();

			this.SafeRunMethod(async () =>
			{
				// Clearing first keeps repeated BindData calls from duplicating rows.
				this.dgvOrganizations.Rows.Clear();
				var exhibitors = this.Entites ?? new List<Exhibitor>();
				foreach (var entity in exhibitors)
				{
					// The cell values must follow the designer's column order: three true values
					// for the button columns, then fourteen text values. Adding or moving a column
					// means changing both places.
					List<object> values = new List<object>
					{
						// [btnCheckIn]
						true,
						// [btnPrint]
						true,
						// [btnReceive]
						true,
						// [company_name]
						entity.GetFormatedFieldValue("Name", entity.Name, false, false),
						// [status]
						entity.GetFormatedFieldValue("CheckinStatus", entity.CheckinStatus, false, false),
						// [audit_status]
						entity.GetFormatedFieldValue("Status", entity.Status, false, false),
						// [boothNumber]
						entity.OfflineBoothNumber,
						// [boothArea]
						entity.BoothArea,
						// [businessRemark]
						entity.BusinessRemark,
						// [agencyName]
						entity.AgencyName,
						// [contactName]
						entity.ContactsFullName,
						// [contactsPhone]
						entity.ContactsPhone,
						//[totalCertificateCount]
						entity.TotalCertificateCount(),
						//[totalPrintCertificateCount]
						entity.TotalPrintCertificateCount(),
						//[totalReceiveCertificateCount]
						entity.TotalReceiveCertificateCount(),
						// [checkin_user_name]
						entity.CheckinName ?? "",
						// [checkin_user_phone]
						entity.CheckinPhone ?? ""
					};
					this.dgvOrganizations.Rows.Add(values.ToArray());

					// Count - 1 is the row just added only because AllowUserToAddRows is false, so
					// no blank new-row entry sits at the end.
					var rowIndex = this.dgvOrganizations.Rows.Count - 1;
					var currentRow = this.dgvOrganizations.Rows[rowIndex];

					//如果是已签到的 - 高亮显示签到状态
					if (entity.CheckinStatus == CheckinStatus.SignedIn.Code)
					{
						// The selection color is set as well because full-row selection would
						// otherwise repaint the cell in the default selection color.
						currentRow.Cells[this.colCheckinStatus.Index].Style.ForeColor = Builtin.HighlightColor;
						currentRow.Cells[this.colCheckinStatus.Index].Style.SelectionForeColor = Builtin.HighlightColor;
					}

					// Every click and formatting handler reads the exhibitor back from this Tag.
					currentRow.Tag = entity;
				}

				// The label autosizes once to measure its text, then gets 45 extra pixels at its
				// original height. For a measured width of 300 it becomes 345 wide, and the button
				// moves to 50 pixels past its right edge.
				var originHeight = this.lblStatus.Height;
				this.lblStatus.AutoSize = true;
				this.lblStatus.Text = string.Format(ResourceVisitor.GetString("ExhibitorCheckinResultListView_Tips_FoundMultiple"), exhibitors.Count);
				var width = this.lblStatus.Width + 45;
				this.lblStatus.AutoSize = false;
				this.lblStatus.Size = new Size(width, originHeight);
				this.btnContinue.Location = new Point(lblStatus.Right + 50, btnContinue.Location.Y);
			});
		}

		/// <summary>
		/// ClickSpace gets the button as sender, and ClickContinue follows with this control as
		/// sender.
		/// </summary>
		private void BtnContinue_Click(object sender, EventArgs e)
		{
			this.ClickSpace?.Invoke(sender, e);
			this.ClickContinue?.Invoke(this, e);
		}

		private void DgvAttendees_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// The line is drawn only while row 0 paints. It runs in the grid color along the
			// bottom edge of the header, from the row-header rectangle's left edge to the grid's
			// full width.
			if (e.RowIndex == 0)
			{
				var g = e.Graphics;
				using (var pen = new Pen(this.dgvOrganizations.GridColor))
				{
					var rect = this.dgvOrganizations.GetCellDisplayRectangle(-1, -1, true);
					g.DrawLine(pen, new Point(rect.Left, this.dgvOrganizations.ColumnHeadersHeight), new Point(this.dgvOrganizations.Width, this.dgvOrganizations.ColumnHeadersHeight));
				}
			}
		}

		/// <summary>
		/// Raised by the grid's button cells. The check-in branch runs only when the exhibitor's
		/// CanCheckin allows it. Cancelling the info dialog returns before the event is raised and
		/// leaves ScanRecord unchanged.
		/// </summary>
		private async void dgvAttendees_CellButtonClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			var rowEntity = this.dgvOrganizations.Rows[e.RowIndex].Tag as Exhibitor;
			if (rowEntity != null)
			{
				//自动签到 - 扫码签到,查找到的记录
				if (e.ColumnIndex == this.colCheckIn.Index && rowEntity.CanCheckin())
				{
					//如果是已签到则不再进行签到写入操作
					if (rowEntity.CheckinStatus != CheckinStatus.SignedIn.Code)
					{
						// Called only for rows that are not yet signed in.
						await this._presenter.IsSignedInOnlineAysnc(rowEntity.BventId, rowEntity.Id);
					}
					//填写签到用户信息
					if (this.CurrentCheckInPoint.IsNeededCheckinInfo)
					{
						using (var frm = new FrmSetCheckinUserInfo(this.CurrentCheckInPoint, true))
						{
							if (frm.ShowDialog() == DialogResult.OK)
							{
								ScanRecord.CheckinName = frm.CheckinName;
								ScanRecord.CheckinPhone = frm.CheckinPhone;
							}
							else
							{
								return;
							}
						}
					}
					// Subscribers receive the shared ScanRecord together with the chosen
					// exhibitor, not a copy.
					this.SelectOrganizationCheckin?.Invoke(this, new SelectOrganizationCheckinEventArgs(ScanRecord, rowEntity));
				}

				// The print and receive branches differ only in the mode string given to
				// FrmExhibitorMembers.
				if (e.ColumnIndex == this.colPrint.Index)
				{
					using (var frm = new FrmExhibitorMembers(rowEntity, "Print", "", "", CurrentCheckInPoint))
					{
						if (frm.ShowDialog() != DialogResult.OK)
						{
							return;
						}
					}
				}

				//领证服务请求
				if (e.ColumnIndex == this.colReceive.Index)
				{
					using (var frm = new FrmExhibitorMembers(rowEntity, "Receive", "", "", CurrentCheckInPoint))
					{
						if (frm.ShowDialog() != DialogResult.OK)
						{
							return;
						}
					}
				}
			}
		}

		private void dgvAttendees_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Clicking a blank area closes any open popup before ClickSpace is forwarded.
		/// </summary>
		private void space_Click(object sender, EventArgs e)
		{
			if (this._ucOrgCheckinInfo != null && !this._ucOrgCheckinInfo.IsDisposed)
			{
				this._ucOrgCheckinInfo.Dispose();
			}

			this.ClickSpace?.Invoke(sender, e);
		}

		private void btnSearchOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.SearchOnline?.Invoke(this, new SearchOnlineEventArgs(this.ScanRecord));
		}

		private void dgvOrganizations_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks have a row index of -1 and are ignored.
			if (e.RowIndex < 0) { return; }
			var rowEntity = this.dgvOrganizations.Rows[e.RowIndex].Tag as Exhibitor;

			if (rowEntity == null) { return; }

			if (this._ucOrgCheckinInfo != null && !this._ucOrgCheckinInfo.IsDisposed)
			{
				this._ucOrgCheckinInfo.Dispose();
			}

			// Only the check-in status cell of a signed-in row opens a popup; any other content
			// click just closes the current one.
			if (e.ColumnIndex == colCheckinStatus.Index &&
			rowEntity.CheckinStatus == CheckinStatus.SignedIn.Code)
			{
				_ucOrgCheckinInfo = new UcOrgCheckinInfo(rowEntity);
				// The popup opens at the mouse position and flips left or up when it would
				// overflow. With a panel 820 wide, the mouse at X 700 and a popup 300 wide, 1000 >
				// 820, so X becomes 400.
				var point = this.tableLayoutPanel.PointToClient(Control.MousePosition);
				var p = new Point(point.X, point.Y);
				if (p.X + _ucOrgCheckinInfo.Width > this.tableLayoutPanel.Width)
				{
					p.X -= _ucOrgCheckinInfo.Width;
				}

				if (p.Y + _ucOrgCheckinInfo.Height > this.tableLayoutPanel.Height)
				{
					p.Y -= _ucOrgCheckinInfo.Height;
				}

				_ucOrgCheckinInfo.Location = p;
				// The popup is added to this control instead of the layout panel. Both share the
				// origin (0,0) because the panel fills the control, so the panel-relative point
				// still lines up.
				this.Controls.Add(_ucOrgCheckinInfo);
				_ucOrgCheckinInfo.BringToFront();
			}
		}

		private void dgvOrganizations_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (e.ColumnIndex == this.colCheckIn.Index ||
					e.ColumnIndex == this.colPrint.Index ||
					e.ColumnIndex == this.colReceive.Index)
				{
					// Sets the cursor of this control, not the grid, and nothing here resets it.
					this.Cursor = Cursors.Hand;
				}
			}
		}

		/// <summary>
		/// ButtonBackColor is stored on the column, so it is rewritten before each check-in cell is
		/// formatted. Signed-in rows get a fixed color and the others get
		/// Builtin.DefaultButtonBgColor.
		/// </summary>
		private void dgvOrganizations_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == this.colCheckIn.Index && e.RowIndex >= 0)
			{
				var exhibitor = this.dgvOrganizations.Rows[e.RowIndex].Tag as Exhibitor;
				if (exhibitor != null)
				{
					(this.dgvOrganizations.Columns[e.ColumnIndex] as DataGridViewButtonColumnEx).ButtonBackColor =
						exhibitor.CheckinStatus == CheckinStatus.SignedIn.Code ? Color.FromArgb(0xbe, 0xd0, 0xf4) : Builtin.DefaultButtonBgColor;
				}
			}
		}
	}
}
