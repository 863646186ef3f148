/*
 * Displays the results of a batch check-in as a read-only grid that pages through an in-memory
 * list of check-in results. The constructor builds the columns once in InitView and hands paging
 * to a UcPageMove footer control. Each page request arrives through OnPageMoving, which slices the
 * list and passes the slice to BindData to rebuild the rows. When the results are failures, an
 * extra leading column shows a localized reason from GetFailedReason. Rows are added by position,
 * so the order of values BindData adds must match the column order InitView sets up.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    /// <summary>
    /// Rows are kept only for the current page: every page change clears the grid and adds that
    /// page's rows again from _list.
    /// </summary>
    public class UcBatchCheckinResultList : UcSupportPagingBase
    {
        /// <summary>
        /// Used only to turn a purchase-intention value into its readable path while binding rows.
        /// </summary>
        private readonly IAttendeeModel AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
        /// <summary>
        /// The full result set; it is paged in memory, and its count becomes the paging total.
        /// </summary>
        List<Entity.Aggregates.DeliveryAggregate.CheckinResult> _list;
        /// <summary>
        /// Extra attendee fields to show; their order fixes the columns between the five status
        /// columns and the eight trailing ones.
        /// </summary>
        List<BventField> ShowFields;
        /// <summary>
        /// True when the list holds successful check-ins; false adds the failed-reason column and a
        /// reason value on every row.
        /// </summary>
        bool _isSuccess;
        private readonly UcPageMove _ucPageMove;
        /// <summary>
        /// Only asked for stored file details, for fields of type UploadFile.
        /// </summary>
        private readonly AttendeeDetailPersenter _presenter;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelMain;
        private Panel panelFoot;
        private DataGridViewEx dv;
        private DataGridViewTextBoxColumn colFailedReason;
        private DataGridViewTextBoxColumn colFullName;
        private DataGridViewTextBoxColumn colCheckinCode;
        private DataGridViewTextBoxColumn colCheckinStatus;
        private DataGridViewTextBoxColumn colPrintStatus;
        private DataGridViewTextBoxColumn colRFIDStatus;

        /// <summary>
        /// InitView sets up the columns before the pager is added and refreshed; Total is the count
        /// of the whole result list, not of one page.
        /// </summary>
        public UcBatchCheckinResultList(List<Entity.Aggregates.DeliveryAggregate.CheckinResult> list, List<BventField> fields, bool isSuccess)
        {
            InitializeComponent();
            _presenter = new AttendeeDetailPersenter(null);
            this._list = list;
            this.ShowFields = fields;
            this._isSuccess = isSuccess;
            this._ucPageMove = new UcPageMove()
            {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            // The pager sits at a fixed offset inside the 40-pixel footer row, and Anchor None
            // keeps it from stretching with the footer.
            _ucPageMove.Location = new Point(150, 15);
            InitView();
            this.panelFoot.Controls.Add(_ucPageMove);
            Total = list.Count;
            _ucPageMove.RefreshPageMove();
        }

        /// <summary>
        /// Rebuilds the column set: the designer columns are cleared and re-added in the order
        /// BindData fills them. That order is the failed-reason column (failures only), the five
        /// fixed columns, one column per ShowFields entry, then eight trailing attendee columns.
        /// </summary>
        void InitView()
        {
            this.colFailedReason.HeaderText = ResourceVisitor.GetString("Checkin_Tips_FailedReason", "失败原因");
            this.colFullName.HeaderText = ResourceVisitor.GetString("EventFields_FullName", "姓名");
            this.colCheckinCode.HeaderText = ResourceVisitor.GetString("EventFields_CheckinCode", "签到码");
            this.colCheckinStatus.HeaderText = ResourceVisitor.GetString("EventFields_CheckinStatus", "签到状态");
            this.colPrintStatus.HeaderText = ResourceVisitor.GetString("AttendeeList_Header_PrintStatus", "打印状态");
            this.colRFIDStatus.HeaderText = ResourceVisitor.GetString("EventFields_RFIDStatus", "匹配RFID卡");

            this.dv.Columns.Clear();

            // On success the failed-reason column is left out entirely because BindData adds no
            // reason value then; adding it, even hidden, would put each value in the column before
            // its own.
            if (_isSuccess)
                this.colFailedReason.Visible = false;
            else
            {
                this.colFailedReason.Visible = true;
                this.dv.Columns.Add(this.colFailedReason);
            }

            this.dv.Columns.Add(this.colFullName);
            this.dv.Columns.Add(this.colCheckinCode);
            this.dv.Columns.Add(this.colCheckinStatus);
            this.dv.Columns.Add(this.colPrintStatus);
            this.dv.Columns.Add(this.colRFIDStatus);

            if (!ShowFields.IsEmpty())
            {
                foreach (var f in ShowFields)
                {
                    // Extra columns are named "col" plus the field name, so a field named Company
                    // gives colCompany.
                    this.dv.Columns.Add(GetColumn("col" + f.FieldName, f.DisplayName));
                }
            }

            // These eight columns must stay in the same order as the eight trailing values
            // BindData adds for each row.
            this.dv.Columns.Add(GetColumn("colAttendeeTypeId", ResourceVisitor.GetString("EventFields_AttendeeTypeName", "人群类别")));
            this.dv.Columns.Add(GetColumn("colCheckinTime", nameof(Attendee.CheckinTime).GetAttendeeFieldDisplayName()));
            this.dv.Columns.Add(GetColumn("colAttendeeRole", ResourceVisitor.GetString("EventFields_AttendeeRole", "参会人角色")));
            this.dv.Columns.Add(GetColumn("colCreatedDate", ResourceVisitor.GetString("EventFields_CreatedDate", "报名时间")));
            this.dv.Columns.Add(GetColumn("colTicketName", ResourceVisitor.GetString("EventFields_TicketName", "门票名称")));
            this.dv.Columns.Add(GetColumn("colReceptionStatus", ResourceVisitor.GetString("EventFields_ReceptionStatus", "接待状态")));
            this.dv.Columns.Add(GetColumn("colInvitationCode", ResourceVisitor.GetString("EventFields_InvitationCode", "邀约码")));
            this.dv.Columns.Add(GetColumn("colDataSources", ResourceVisitor.GetString("EventFields_DataSources", "数据来源")));
        }

        /// <summary>
        /// Dynamic columns are not sortable and are 200 pixels wide, unlike the designer columns,
        /// which have their own widths.
        /// </summary>
        private DataGridViewTextBoxColumn GetColumn(string fieldName, string displayName)
        {
            return new DataGridViewTextBoxColumn
            {
                Name = fieldName,
                HeaderText = displayName,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 200
            };
        }

        /// <summary>
        /// Page indexes are 1-based: with PageSize 20, page 3 skips 40 results and takes results 41
        /// to 60. The last page may hold fewer, and a page past the end gives an empty grid.
        /// </summary>
        protected override void OnPageMoving(PageMovingEventArgs args)
        {
            if (args == null)
                return;

            var list = _list.Skip((args.MoveToPageIndex - 1) * PageSize).Take(PageSize).ToList();

            // BindData is not awaited, so the pager refresh below can run before rows that need
            // the purchase-intention lookup are added.
            BindData(list);

            _ucPageMove.RefreshPageMove();
        }

        /// <summary>
        /// Builds one row per result that has a non-null attendee, in the column order InitView set
        /// up. It is async void, so it returns to its caller at the first awaited lookup and adds
        /// the remaining rows when that lookup completes.
        /// </summary>
        async void BindData(List<Entity.Aggregates.DeliveryAggregate.CheckinResult> showList)
        {
            this.dv.Rows.Clear();

            // Green marks statuses that are done: checked in, badge printed, or RFID card matched.
            var foreColor = Color.FromArgb(31, 185, 74);
            var list = showList.Select(p => p.Attendee).ToList();
            foreach (var attendee in list)
            {
                if (attendee != null)
                {
                    var fields = new List<object>();

                    if (!_isSuccess)
                    {
                        // The result is found again by attendee id; if two results share an id,
                        // the first one's match status is used for both rows.
                        var item = showList.FirstOrDefault(p => p.Attendee.AttendeeId == attendee.AttendeeId);
                        if (item != null)
                        {
                            fields.Add(GetFailedReason(item.ScanRecord.MatchStatus));
                        }
                    }

                    object[] arr = new object[]
                    {
                        attendee.FullName,
                        attendee.CheckinCode,
                        attendee.GetFormatedFieldValue("CheckinStatus", attendee.CheckinStatus,false,false),
                        attendee.GetFormatedFieldValue("PrintStatus",attendee.PrintCount,false,false),
                        attendee.GetFormatedFieldValue("RfidStatus",attendee.RfidCode,false,false)
                    };
                    fields.AddRange(arr);
                    if (!ShowFields.IsEmpty())
                    {
                        foreach (var f in ShowFields)
                        {
                            var value = attendee.GetAttendeeFieldValue(f, false);

                            // A null value still adds an empty cell, so the row keeps one entry
                            // per extra column and later values stay aligned.
                            var valueDisplay = new System.Text.StringBuilder();
                            if (value != null)
                            {
                                if (f.FieldName == nameof(Attendee.PurchaseIntention))
                                {
                                    // Purchase intention is shown as the path the model builds
                                    // from the value, passing it the strings ">" and " | ".
                                    valueDisplay.Append(await AttendeeModel.GetPurchaseIntentionFriendlyPath(value, ">", " | "));
                                }
                                else if (f.FieldType == "UploadFile")
                                {
                                    // The value is passed as a string to GetFileInfo; the cell
                                    // shows the file name with its extension, or stays empty when
                                    // no file details come back.
                                    var file = _presenter.GetFileInfo(value.ToString());
                                    if (file != null)
                                    {
                                        valueDisplay.Append(file.FileName + file.Extension);
                                    }
                                }
                                else
                                {
                                    value = attendee.GetFormatedFieldValue(f, value);
                                    valueDisplay.Append(value);
                                }
                            }
                            fields.Add(valueDisplay.ToString());
                        }
                    }

                    object[] objs = new object[]
                    {
                        attendee.AttendeeTypeName,
                        attendee.CheckinTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                        attendee.GetFormatedFieldValue("AttendeeRole",attendee.AttendeeRole,false,false),
                        attendee.CreatedDate.ToString("yyyy-MM-dd HH:mm:ss"),
                        attendee.TicketName,
                        attendee.GetFormatedFieldValue("ReceptionStatus",attendee.ReceptionStatus,false,false),
                        attendee.InvitationCode,
                        attendee.GetFormatedFieldValue("DataSources",attendee.DataSources,false,false)
                    };
                    fields.AddRange(objs);
                    this.dv.Rows.Add(fields.ToArray());
                    // With AllowUserToAddRows off there is no placeholder new row, so the last row
                    // is the one just added.
                    var row = this.dv.Rows[this.dv.Rows.Count - 1];
                    row.Tag = attendee;

                    // Any check-in status other than the not-signed-in code is coloured as checked
                    // in.
                    if (attendee.CheckinStatus != Entity.Aggregates.DeliveryAggregate.CheckinStatus.UnSignedIn.Code)
                    {
                        // SelectionForeColor is set too because the default selection colour is
                        // black, which would hide the green on the selected row.
                        row.Cells[colCheckinStatus.Index].Style.ForeColor = foreColor;
                        row.Cells[colCheckinStatus.Index].Style.SelectionForeColor = foreColor;
                    }

                    if (attendee.PrintCount > 0)
                    {
                        row.Cells[colPrintStatus.Index].Style.ForeColor = foreColor;
                        row.Cells[colPrintStatus.Index].Style.SelectionForeColor = foreColor;
                    }

                    if (!string.IsNullOrWhiteSpace(attendee.RfidCode))
                    {
                        row.Cells[colRFIDStatus.Index].Style.SelectionForeColor = foreColor;
                        row.Cells[colRFIDStatus.Index].Style.ForeColor = foreColor;
                    }
                }
            }
        }

        /// <summary>
        /// Maps each known match status to a localized message. Unknown statuses, including null,
        /// fall to the default and are shown as the raw status string.
        /// </summary>
        private string GetFailedReason(string matchStatus)
        {
            switch (matchStatus)
            {
                case Entity.Aggregates.DeliveryAggregate.MatchStatus.NotAllow:
                    return ResourceVisitor.GetString("MatchStatus_NotAllow", "参会人不在此签到点名单内");
                case Entity.Aggregates.DeliveryAggregate.MatchStatus.EpidemicPreventionFailed:
                    return ResourceVisitor.GetString("MatchStatus_EpidemicPreventionFailed", "参会人防疫信息不通过");
                case Entity.Aggregates.DeliveryAggregate.MatchStatus.ExceededTimes:
                    return ResourceVisitor.GetString("CheckinResultView_Lable_LimitCheckin", "签到次数限制");
                case Entity.Aggregates.DeliveryAggregate.MatchStatus.CheckInLimit:
                    return ResourceVisitor.GetString("MatchStatus_CheckInLimit", "无法签入，需要签出后方可签入");
                case Entity.Aggregates.DeliveryAggregate.MatchStatus.CheckOutLimit:
                    return ResourceVisitor.GetString("MatchStatus_CheckOutLimit", "无法签出，需要签入后方可签出");
                default:
                    return matchStatus;                    
            }
        }

        /// <summary>
        /// Column headers have no border, so each time the first row is painted a line in the grid
        /// colour is drawn under them, from the header's left edge to the full grid width.
        /// </summary>
        private void DgvCheckinPointList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                Graphics g = e.Graphics;
                using (Pen linePen = new Pen(this.dv.GridColor))
                {
                    Rectangle rectHeader = this.dv.GetCellDisplayRectangle(-1, -1, true);
                    g.DrawLine(linePen, new Point(rectHeader.Left, this.dv.ColumnHeadersHeight),
                        new Point(this.dv.Width, this.dv.ColumnHeadersHeight));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-row table: an empty 30-pixel top row, the grid filling the middle, and
        /// a 40-pixel footer for the pager. The columns added here are cleared and re-added by
        /// InitView.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelMain = new Panel();
            this.panelFoot = new Panel();
            this.dv = new DataGridViewEx();
            this.colFailedReason = new DataGridViewTextBoxColumn();
            this.colFullName = new DataGridViewTextBoxColumn();
            this.colCheckinCode = new DataGridViewTextBoxColumn();
            this.colCheckinStatus = new DataGridViewTextBoxColumn();
            this.colPrintStatus = new DataGridViewTextBoxColumn();
            this.colRFIDStatus = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((ISupportInitialize)this.dv).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelMain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelFoot, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new Size(760, 430);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dv);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.panelMain.Location = new Point(0, 30);
            this.panelMain.Margin = new Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new Padding(10, 0, 0, 0);
            this.panelMain.Size = new Size(760, 360);
            this.panelMain.TabIndex = 0;
            // 
            // panelFoot
            // 
            this.panelFoot.Dock = DockStyle.Fill;
            this.panelFoot.Location = new Point(0, 390);
            this.panelFoot.Margin = new Padding(0);
            this.panelFoot.Name = "panelFoot";
            this.panelFoot.Size = new Size(760, 40);
            this.panelFoot.TabIndex = 1;
            // 
            // dv
            // 
            this.dv.AllowUserToAddRows = false;
            this.dv.AllowUserToDeleteRows = false;
            this.dv.AllowUserToResizeColumns = false;
            this.dv.AllowUserToResizeRows = false;
            this.dv.BackgroundColor = Color.FromArgb(252, 252, 252);
            this.dv.BorderStyle = BorderStyle.None;
            this.dv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(252, 252, 252);
            headerStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            headerStyle.ForeColor = Color.FromArgb(127, 127, 127, 127);
            headerStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            headerStyle.SelectionForeColor = Color.Black;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dv.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dv.ColumnHeadersHeight = 44;
            this.dv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dv.Columns.AddRange(new DataGridViewColumn[] {
            this.colFailedReason,
            this.colFullName,
            this.colCheckinCode,
            this.colCheckinStatus,
            this.colPrintStatus,
            this.colRFIDStatus});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.FromArgb(252, 252, 252);
            cellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dv.DefaultCellStyle = cellStyle;
            this.dv.Dock = DockStyle.Fill;
            this.dv.EnableAutoScaleWidth = true;
            this.dv.EnableHeadersVisualStyles = false;
            this.dv.GridColor = Color.FromArgb(236, 235, 240);
            this.dv.IsSelectedAllPage = false;
            this.dv.Location = new Point(10, 0);
            this.dv.Margin = new Padding(0);
            this.dv.MultiSelect = false;
            this.dv.Name = "dv";
            this.dv.ReadOnly = true;
            this.dv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(252, 252, 252);
            rowHeaderStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            rowHeaderStyle.ForeColor = Color.Black;
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            rowHeaderStyle.SelectionForeColor = Color.Black;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dv.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dv.RowHeadersVisible = false;
            this.dv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dv.RowTemplate.Height = 44;
            this.dv.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dv.ShowFirstRowTopHorizontalGrid = false;
            this.dv.Size = new Size(750, 360);
            this.dv.TabIndex = 0;
            this.dv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DgvCheckinPointList_RowPostPaint);
            // 
            // colFailedReason
            // 
            this.colFailedReason.Frozen = true;
            this.colFailedReason.HeaderText = "失败原因";
            this.colFailedReason.Name = "colFailedReason";
            this.colFailedReason.ReadOnly = true;
            this.colFailedReason.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFailedReason.Width = 211;
            // 
            // colFullName
            // 
            this.colFullName.Frozen = true;
            this.colFullName.HeaderText = "姓名";
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFullName.Width = 84;
            // 
            // colCheckinCode
            // 
            this.colCheckinCode.HeaderText = "签到码";
            this.colCheckinCode.Name = "colCheckinCode";
            this.colCheckinCode.ReadOnly = true;
            this.colCheckinCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCheckinCode.Width = 104;
            // 
            // colCheckinStatus
            // 
            this.colCheckinStatus.HeaderText = "签到状态";
            this.colCheckinStatus.Name = "colCheckinStatus";
            this.colCheckinStatus.ReadOnly = true;
            this.colCheckinStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCheckinStatus.Width = 104;
            // 
            // colPrintStatus
            // 
            this.colPrintStatus.HeaderText = "打印胸卡";
            this.colPrintStatus.Name = "colPrintStatus";
            this.colPrintStatus.ReadOnly = true;
            this.colPrintStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colPrintStatus.Width = 104;
            // 
            // colRFIDStatus
            // 
            this.colRFIDStatus.HeaderText = "匹配RFID卡";
            this.colRFIDStatus.Name = "colRFIDStatus";
            this.colRFIDStatus.ReadOnly = true;
            this.colRFIDStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colRFIDStatus.Width = 104;
            // 
            // UcBatchCheckinResultList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "UcBatchCheckinResultList";
            this.Size = new Size(760, 430);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            ((ISupportInitialize)this.dv).EndInit();
            this.ResumeLayout(false);
        }
    }
}
