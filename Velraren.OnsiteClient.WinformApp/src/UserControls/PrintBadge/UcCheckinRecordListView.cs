/*
 * Shows check-in records one page at a time in a grid. Its columns are rebuilt from the event's
 * settings, and the rows are filled in the same order. RenderView lays out the columns and the
 * export menu. DoBindData fills one page from the presenter's paged result and updates the total
 * and the pager. The search box, filter dialog and reset label change CheckinRecordQuery and then
 * ask the presenter for the first page again. Each grid row keeps its record in Tag so the detail
 * link can open that attendee.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.Model.Interfaces;
using DataGridViewEx = Velraren.OnsiteClient.BaseControls.DataGridViewEx;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge {
    public partial class UcCheckinRecordListView : UcSupportPagingBase, ICheckinRecordListView {
        /// <summary>
        /// Created in the constructor with this view, so the presenter reads and writes the query
        /// and list properties below.
        /// </summary>
        private readonly CheckinRecordListPersenter _persenter;
        private readonly UcPageMove _ucPageMove;

        /// <summary>
        /// Search state shared with the presenter. The handlers below change KeyWords or Condition
        /// before each MoveToFirstAsync, so the next load uses the new values.
        /// </summary>
        public CheckinRecordQuery CheckinRecordQuery { get; set; }
        /// <summary>
        /// Whatever assigns these lists must do so before RenderView and DoBindData read them.
        /// AttendeeTypes feeds the type-name lookup and the filter dialog. ExportTypes feeds the
        /// export menu. ShowFields adds one extra column per field.
        /// </summary>
        public List<CheckinPoint> CheckinPoints { get; set; }
        public List<AttendeeType> AttendeeTypes { get; set; }
        public List<ExportType> ExportTypes { get; set; }
        public List<BventField> ShowFields { get; set; }
        public string RecordType
        {
            get => "";
        }

        /// <summary>
        /// Resolved once when the control is built. It is used only to turn PurchaseIntention
        /// values into readable paths.
        /// </summary>
        private readonly IAttendeeModel AttendeeModel =
            ModelContainer.GetComponent<IAttendeeModel>();
        public UcCheckinRecordListView() {
            InitializeComponent();
            // LostFocus is wired here rather than in the designer, so clearing the box and leaving
            // it also reloads the list.
            ucSearchInput.LostFocus += UcSearchInput_LostFocus;
            _persenter = new CheckinRecordListPersenter(this);
            // The pager gets this view as CurrentView, so it can drive paging back through the
            // base class.
            _ucPageMove = new UcPageMove {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            _ucPageMove.RefreshPageMove();
            // Goes into the third row of the main table, which the designer gives a fixed height
            // of 75 below the grid.
            this.tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);
            Title = "签到记录";
        }

        private void UcPrintTaskListView_Load(object sender, EventArgs e) {
            _persenter.InitView();
        }

        public void RenderView() {
            btnExport.Title = ResourceVisitor.GetString("System_Btn_Export", "导出");
            lblScreen.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            btnResetCondition.Text = ResourceVisitor.GetString("System_ListView_QueryReset", "清空");
            ucSearchInput.TipText = ResourceVisitor.GetString("CheckinRecordListView_SearchTips", "Search:");
            // Each format becomes a menu item whose Tag holds the format code. Item_Click passes
            // that code to the export.
            if (!ExportTypes.IsEmpty()) {
                List<ToolStripItem> tmpMenus = new List<ToolStripItem>();
                foreach (var item in ExportTypes) {
                    ToolStripMenuItem tmpMenu = new ToolStripMenuItem {
                        Text = ResourceVisitor.GetString(item.ResourceKey, item.Name),
                        Tag = item.Code
                    };
                    tmpMenu.Click += Item_Click;
                    tmpMenus.Add(tmpMenu);
                }
                this.exportMenu.Items.AddRange(tmpMenus.ToArray());
            }
            // The designer columns are dropped and only colOperation is added back first. Its
            // Index stays 0, which the detail-link check depends on. The order of columns added
            // here must match the cell order built in DoBindData.
            this.dgv.Columns.Clear();
            this.dgv.Columns.Add(this.colOperation);
            this.dgv.Columns.Add(GetColumn("FullName", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("CurrentCheckinTime", this.dgv.Columns.Count, 180));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("CheckInPointName", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("AttendeeTypeName", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("AttendeeRole", this.dgv.Columns.Count, 120));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("FromType", this.dgv.Columns.Count, 100));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("InputType", this.dgv.Columns.Count, 100));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("InputCode", this.dgv.Columns.Count, 100));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("Direction", this.dgv.Columns.Count, 100));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("FirstCheckinTime", this.dgv.Columns.Count, 180));

            // The bound-event column exists only for a master event. DoBindData adds a cell under
            // the same test, so the two stay the same length.
            if (Settings.SelectedBvent.IsMaster) {
                this.dgv.Columns.Add(GetColumn<CheckinRecord>("BindBevent", this.dgv.Columns.Count, 180));
            }
            if (!ShowFields.IsEmpty()) {
                foreach (var field in ShowFields) {
                    this.dgv.Columns.Add(GetColumn(field.FieldName, this.dgv.Columns.Count, 140));
                }
            }
            this.dgv.Columns.Add(GetColumn("CheckinCode", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn("CreatedDate", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn("TicketName", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn("ReceptionStatus", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn("InvitationCode", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn("DataSources", this.dgv.Columns.Count, 200));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("Tag", this.dgv.Columns.Count, 200));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("DeviceName", this.dgv.Columns.Count, 160));
            this.dgv.Columns.Add(GetColumn<CheckinRecord>("DeviceId", this.dgv.Columns.Count, 200));
        }

        /// <summary>
        /// Runs only when the clicked item has a non-blank format code and the user confirms a file
        /// name. The loading layer is disposed before the message, so the overlay is gone when the
        /// result is shown.
        /// </summary>
        private async void Item_Click(object sender, EventArgs e) {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item?.Tag != null && !string.IsNullOrWhiteSpace(item.Tag.ToString())) {
                if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                    bool result = false;
                    using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Exporting", "正在导出签到记录..."), this.ParentForm, false)) {
                        result = await _persenter.ExportAsync(saveFileDialog.FileName, item.Tag.ToString());
                    }
                    MessageBoxEx.ShowWarning(result ? ResourceVisitor.GetString("System_Tips_ExportSuccessful", "导出成功") : ResourceVisitor.GetString("System_Tips_ExportFailed", "导出失败"));
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from a PaginatedItemsBody of CheckinRecordQueryResult. If the object
        /// is anything else or null, the list is empty and the total is 0.
        /// </summary>
        protected override void DoBindData(object entites) {
            this.SafeRunMethod(async () => {
                try {
                    this.dgv.Rows.Clear();
                    var pagedResult = entites as PaginatedItemsBody<CheckinRecordQueryResult>;
                    IReadOnlyCollection<CheckinRecordQueryResult> readOnlyCollection = pagedResult?.List ?? new List<CheckinRecordQueryResult>();
                    // Total is set before RefreshPageMove so the pager works out its pages from
                    // the new count.
                    Total = pagedResult?.TotalCount ?? 0;
                    this.lblTotalCount.Text = string.Format(ResourceVisitor.GetString("System_ListView_TotalCount", "共{0}条"), Total);
                    _ucPageMove.RefreshPageMove();
                    // Read once for the whole page so every row uses the same column layout.
                    var isMasterBvent = Settings.SelectedBvent.IsMaster;
                    foreach (var item in readOnlyCollection) {
                        List<object> rows = new List<object>();
                        // These first 11 cells follow the fixed columns added in RenderView,
                        // starting with the link text. For example, a master event with 3 show
                        // fields gives 11 + 1 + 3 + 9 = 24 cells, matching 24 columns.
                        object[] row = new object[] {
                            ResourceVisitor.GetString("AttendeeList_Btn_View", "查看"),
                            item.Attendee?.FullName,
                            item.CurrentCheckinTime,
                            item.CheckInPointName,
                            StrAttendeeTypeName(item.Attendee?.AttendeeTypeId),
                            item.Attendee?.GetFormatedFieldValue("AttendeeRole", item.Attendee?.AttendeeRole.ToString()),
                            item.FromType, 
                            item.InputType,
                            item.InputCode,
                            item.Direction,
                            item.FirstCheckinTime
                        };
                        rows.AddRange(row);
                        if (isMasterBvent) {
                            // Looks up the bound event's title in SubBventList. If no entry
                            // matches or the list is null, the cell is null.
                            var bvent = Settings.SubBventList?.FirstOrDefault(p => p.Id == item.BindBventId)?.Title;
                            rows.Add(bvent);
                        }
                        if (!ShowFields.IsEmpty()) {
                            foreach (var field in ShowFields) {
                                // Each field always adds exactly one cell, because rows.Add sits
                                // outside the try. If reading or formatting a value throws, the
                                // cell keeps whatever had been appended so far, and the later
                                // cells stay in their columns.
                                StringBuilder cellValue = new StringBuilder();
                                try {
                                    object value = item.Attendee?.GetAttendeeFieldValue(field);
                                    if (value != null) {
                                        // Purchase intention values are turned into a path joined
                                        // with ">" and " | " and awaited inside the loop. Upload
                                        // fields show the file name plus extension from the
                                        // presenter, or nothing if no file info comes back. Other
                                        // fields use the attendee's formatted value.
                                        if(field.FieldName== "PurchaseIntention") {
                                            cellValue.Append(await AttendeeModel.GetPurchaseIntentionFriendlyPath(value, ">", " | "));
                                        }else if (field.FieldType == "UploadFile") {
                                            UploadAvatarResponse fileResult = _persenter.GetFileInfo(value.ToString());
                                            if (fileResult != null) {
                                                cellValue.Append($"{fileResult.FileName}{fileResult.Extension}");
                                            }
                                        }
                                        else {
                                            value = item.Attendee?.GetFormatedFieldValue(field, value);
                                            cellValue.Append(value);
                                        }
                                    }
                                }catch(Exception e) {
                                    
                                }
                                rows.Add(cellValue.ToString());
                            }
                        }
                        // The last 9 cells match the columns RenderView adds after the show
                        // fields, from CheckinCode to DeviceId.
                        object[] row2 = new object[] {
                            item.Attendee?.CheckinCode,
                            item.Attendee?.CreatedDate,
                            item.Attendee?.TicketName,
                            item.Attendee?.GetFormatedFieldValue("ReceptionStatus", item.Attendee?.ReceptionStatus),
                            item.Attendee?.InvitationCode,
                            item.Attendee?.GetFormatedFieldValue("DataSources", item.Attendee?.DataSources),
                            item.Tag,
                            item.DeviceName,
                            item.DeviceId
                        };
                        rows.AddRange(row2);
                        this.dgv.Rows.Add(rows.ToArray());
                        // The record is stored on the row so the detail link can get it back
                        // without any lookup.
                        this.dgv.Rows[this.dgv.Rows.Count - 1].Tag = item;
                    }
                } catch (Exception ex) {
                }
            });
        }

        /// <summary>
        /// Finds the attendee type by Id in AttendeeTypes. If the list is empty, the id is blank or
        /// nothing matches, it returns a blank name.
        /// </summary>
        string StrAttendeeTypeName(string typeId) {
            string result = "";
            if (!AttendeeTypes.IsEmpty() && !typeId.IsNullOrWhiteSpace()) {
                var type = AttendeeTypes.Find(x => x.Id == typeId);
                if (type != null) {
                    return type.Name;
                }
            }
            return result;
        }

        /// <summary>
        /// 绘制列表头部边线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvPrintTaskList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            //重绘第一行上边线
            if (e.RowIndex == 0) {
                Graphics g = e.Graphics;
                using (var gridBrush = new Pen(this.dgv.GridColor)) {
                    // 在表格上方绘制一条分割线
                    var rect = this.dgv.GetCellDisplayRectangle(-1, -1, true);
                    // The line runs at the height of the column header, from the left edge of the
                    // top-left header cell to the full width of the grid.
                    g.DrawLine(gridBrush, new Point(rect.Left, this.dgv.ColumnHeadersHeight), new Point(this.dgv.Width, this.dgv.ColumnHeadersHeight));
                }
            }
        }

        /// <summary>
        /// A new empty condition replaces the filter while the keywords stay. The reset label is
        /// hidden because no filter is active any more.
        /// </summary>
        private async void btnResetCondition_Click(object sender, EventArgs e) {
            CheckinRecordQuery.Condition = new CheckinRecordCondition();
            btnResetCondition.Visible = false;
            await _persenter.MoveToFirstAsync();
        }

        /// <summary>
        /// Any search restarts at the first page, because the old page number may go past the new
        /// total.
        /// </summary>
        private async void ucSearchInput_Search(object sender, SearchEventArgs e) {
            CheckinRecordQuery.KeyWords = ucSearchInput.Text;
            await _persenter.MoveToFirstAsync();
        }

        private async void UcSearchInput_LostFocus(object sender, EventArgs e) {
            // Reloads only when the box was cleared and the stored keyword is still different. For
            // example, with KeyWords "Li", clearing the box and tabbing away sets KeyWords to the
            // blank text and reloads. Leaving the box with new text typed does nothing until
            // Search fires.
            if (string.IsNullOrWhiteSpace(ucSearchInput.Text) && ucSearchInput.Text != CheckinRecordQuery.KeyWords) {
                CheckinRecordQuery.KeyWords = ucSearchInput.Text;
                await _persenter.MoveToFirstAsync();
            }
        }

        private async void lblScreen_Click(Object sender, EventArgs e) {
            // The dialog starts from the current condition and the known attendee types.
            using (FrmSearchCheckinRecord frmSearch = new FrmSearchCheckinRecord(CheckinRecordQuery.Condition, "", AttendeeTypes)) {
                if (frmSearch.ShowDialog() == DialogResult.OK) {
                    // Skips the reload only when both the old and the new condition are null. The
                    // reset label is shown exactly when a condition is set.
                    if (CheckinRecordQuery.Condition != null || frmSearch.RecordCondition != null) {
                        CheckinRecordQuery.Condition = frmSearch.RecordCondition;
                        btnResetCondition.Visible = CheckinRecordQuery.Condition != null;
                        await _persenter.MoveToFirstAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Header clicks have a row index of -1 and are ignored. Only the link column opens
        /// details, and only for a row whose attendee has a non-blank AttendeeId.
        /// </summary>
        private async void dgvPrintTaskList_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0) {
                if (e.ColumnIndex == this.colOperation.Index) {
                    var rowData = this.dgv.Rows[e.RowIndex].Tag as CheckinRecordQueryResult;
                    if (rowData != null) {
                        if (!string.IsNullOrWhiteSpace(rowData.Attendee?.AttendeeId)) {
                            // The loading layer stays over this control while the detail view is
                            // built and handed to MainContainer.
                            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), this)) {
                                UcAttendeeBaseInfoView tmpView = new UcAttendeeBaseInfoView(rowData.Attendee);
                                MainContainer.ShowView(tmpView);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the current page instead of going back to the first, so the user keeps their
        /// place.
        /// </summary>
        public void RefreshView() {
            this.RefreshCurrentPage();
        }

        private void btnExport_Click(Object sender, EventArgs e) {
            // Opens the export menu at the button's own location moved down 24 pixels, with that
            // point measured from the button.
            this.exportMenu.Show(this.btnExport, new Point(this.btnExport.Location.X, this.btnExport.Location.Y + 24));
        }
    }
}
