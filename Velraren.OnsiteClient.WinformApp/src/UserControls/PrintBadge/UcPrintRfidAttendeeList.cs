/*
 * Lists attendees in a paged, searchable grid so staff can pick one to bind the RFID code this
 * screen was opened with. On load the control adds its pager and asks the presenter, which holds
 * this view, to initialise. Data comes back through DoBindData, which refills the grid and the
 * pager total. A search sets SearchQuery on the view and re-runs the presenter query. Clicking the
 * operation link opens UcPrintRfidView for that attendee, after a confirmation dialog if the
 * attendee already has a card.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// Extends UcAttendeeListView with the RFID-binding variant of the attendee list. The base
    /// class supplies the shared view state (Total, SearchQuery, MainContainer) that the presenter
    /// and pager work against, while this class owns the grid, the search toggle and the
    /// navigation. The constructor must create the presenter and pager before Load runs, because
    /// Load uses both. Presenter calls come back through DoBindData, the only place here where the
    /// grid rows and Total change. Each row's Tag ties that grid row to its attendee, so the click
    /// handler can act on it.
    /// </summary>
    public class UcPrintRfidAttendeeList : UcAttendeeListView
    {
        /// <summary>
        /// Built around this view, so its InitView and QueryAsync act on this control's state.
        /// </summary>
        private readonly AttendeeListPersenter _persenter;

        /// <summary>
        /// Created in code rather than the designer, and placed into the layout only on Load.
        /// </summary>
        private readonly UcPageMove _ucPageMove;

        /// <summary>
        /// Passed through unchanged to UcPrintRfidView; it is empty when the caller supplies none.
        /// </summary>
        private string _rfidCode;

        /// <summary>
        /// Disposed in Dispose, but nothing in InitializeComponent assigns it, so it normally stays
        /// null and the null check there skips it.
        /// </summary>
        private IContainer components;

        private AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;

        private AutoDrawBorderPanel panelSelectStatus;

        private MouseEnterStyleExLabel lblScreen;

        private AutoDrawBorderPanel panelTable;

        private Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput ucSearchInput;

        private AutoDrawBorderPanel panelStatus;

        private UserActionLabel lblStatus;

        private DataGridViewEx dgvAttendeeList;

        private MouseEnterStyleExLabel lblSearch;

        private DataGridViewLinkColumn colOperation;

        private DataGridViewTextBoxColumn colName;

        private DataGridViewTextBoxColumn colMobile;

        private DataGridViewTextBoxColumn colEmail;

        private DataGridViewTextBoxColumn colCheckinStatus;

        private DataGridViewTextBoxColumn colPrintStatus;

        private DataGridViewTextBoxColumn colBindRfidStatus;

        /// <summary>
        /// rfidCode defaults to an empty string so the list can open without one. The value is
        /// stored as given and never checked here.
        /// </summary>
        public UcPrintRfidAttendeeList(string rfidCode = "")
        {
            // This must run first, because the LostFocus subscription below needs ucSearchInput to
            // exist already.
            InitializeComponent();
            _persenter = new AttendeeListPersenter(this);
            // CurrentView links the pager back to this view so it can read the view's paging
            // state.
            this._ucPageMove = new UcPageMove
            {
                CurrentView = this,
            };
            _rfidCode = rfidCode;
            // Lets the search input fall back to the search label when it loses focus.
            ucSearchInput.LostFocus += TtbSearch_LostFocus;
        }

        /// <summary>
        /// This is async void because it is a WinForms event handler. InitView is called last,
        /// after the pager is in the layout, so any data it binds updates a pager that is already
        /// placed.
        /// </summary>
        private async void UcPrintAttendeeList_Load(object sender, EventArgs e)
        {
            // Refreshing before the pager is added keeps it in step with the current Total. Column
            // 0, row 3 is the 75-pixel bottom row reserved for it.
            _ucPageMove.RefreshPageMove();
            // With no anchors set, the table cell centres the pager instead of stretching it.
            _ucPageMove.Anchor = AnchorStyles.None;
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 3);
            _persenter.InitView();
        }

        /// <summary>
        /// The payload arrives as object because of the base signature, so it is cast before any
        /// use.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            // Clearing first means each page replaces the previous rows instead of appending to
            // them.
            dgvAttendeeList.Rows.Clear();
            var attendeeInfo =
                entites as Velraren.OnsiteClient.Entity.PaginatedItemsBody<Velraren.OnsiteClient.Entity.Aggregates
                    .AttendeeAggregate.Attendee>;
            // Any other payload, or null, binds as an empty list with Total 0, so the grid and
            // pager both show nothing.
            var items = attendeeInfo?.List ??
                        new System.Collections.Generic.List<Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
                            .Attendee>();
            // Total is set before RefreshPageMove so that the pager draws the new count.
            Total = attendeeInfo?.TotalCount ?? 0;
            _ucPageMove.RefreshPageMove();
            // Rows are added in list order, one per attendee, so an empty list leaves the grid
            // empty.
            foreach (var attendee in items)
            {
                // The values must follow the column order given in AddRange. For example,
                // PrintCount 2 shows as printed, and an RfidCode of "  " shows as not bound.
                object[] array = new object[7]
                {
                    "匹配并打印",
                    attendee.FullName,
                    attendee.Mobile,
                    attendee.Email,
                    Velraren.OnsiteClient.Entity.Aggregates.BaseEnumerationV2.GetName<Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.CheckinStatus>(attendee.CheckinStatus),
                    attendee.PrintCount > 0 ? "已打印" : "未打印",
                    !string.IsNullOrWhiteSpace(attendee.RfidCode) ? "已匹卡" : "未匹卡"
                };
                // Rows.Add returns the index of the new row, which is used to reach that row and
                // set its Tag.
                int value = dgvAttendeeList.Rows.Add(array);
                // The Tag carries the attendee so that the click handler can recover it without a
                // second lookup.
                dgvAttendeeList.Rows[value].Tag = attendee;
            }
        }

        private void DgvAttendeeList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Only the first row's paint draws the separator line under the 44-pixel header,
            // across the full grid width.
            if (e.RowIndex == 0)
            {
                Graphics graphics = e.Graphics;
                // A new pen is made on each paint of row 0 and disposed after the line is drawn.
                Pen p = new Pen(dgvAttendeeList.GridColor);
                // Column -1, row -1 is the top-left header cell. Its left edge is where the
                // separator line starts.
                Rectangle cellDisplayRectangle = dgvAttendeeList.GetCellDisplayRectangle(-1, -1, true);
                graphics.DrawLine(p, new Point(cellDisplayRectangle.Left, dgvAttendeeList.ColumnHeadersHeight),
                    new Point(dgvAttendeeList.Width, dgvAttendeeList.ColumnHeadersHeight));
                p.Dispose();
            }
        }

        /// <summary>
        /// Hides the label, shows the input and moves focus into it. TtbSearch_LostFocus undoes
        /// this when the box is left empty.
        /// </summary>
        private void lblSearch_Click(object sender, EventArgs e)
        {
            lblSearch.Visible = false;
            ucSearchInput.Visible = true;
            ucSearchInput.Focus();
        }

        private void TtbSearch_LostFocus(object sender, EventArgs e)
        {
            // The box stays open while it holds text, so the current query remains visible.
            if (string.IsNullOrWhiteSpace(ucSearchInput.Text))
            {
                ucSearchInput.Visible = false;
                lblSearch.Visible = true;
            }
        }

        /// <summary>
        /// This is async void as an event handler. Each search re-runs the presenter query, whose
        /// results arrive through DoBindData and replace the current page.
        /// </summary>
        private async void UcSearchInput_SearchAsync(object sender,
            Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.SearchEventArgs e)
        {
            // The new text is stored on the view before the query runs.
            SearchQuery = e.SearchText;
            await _persenter.QueryAsync();
        }

        /// <summary>
        /// Only clicks on the content of the link column can lead to navigation. Clicks on any
        /// other column do nothing.
        /// </summary>
        private void DgvAttendeeList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report a RowIndex of -1 and are ignored here.
            if (e.ColumnIndex == colOperation.Index && e.RowIndex >= 0)
            {
                // Rows whose Tag is not an Attendee are skipped. Only rows added by DoBindData
                // carry one.
                if (dgvAttendeeList.Rows[e.RowIndex].Tag is
                    Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.Attendee attendee)
                {
                    // A whitespace-only RfidCode counts as unbound, so no dialog is shown.
                    // Cancelling the dialog returns without navigating.
                    if (!string.IsNullOrWhiteSpace(attendee.RfidCode))
                        if (!ShowAttendeeHasRfidCodeWarning())
                            return;

                    // Passes the attendee's ID and the RFID code stored at construction to a new
                    // UcPrintRfidView, which the main container then shows.
                    MainContainer.ShowView(new UcPrintRfidView(attendee.AttendeeId, _rfidCode));
                }
            }
        }

        /// <summary>
        /// Public, so it can be called from outside the click handler. The using block disposes the
        /// dialog once ShowDialog returns.
        /// </summary>
        public bool ShowAttendeeHasRfidCodeWarning()
        {
            using (FrmQuestionMessageBox frmQuestionMessageBox = new FrmQuestionMessageBox
            {
                Message = "当前人员已匹配过RFID卡，是否要重新匹配？",
                Descrption = "重新匹配后，人员已匹配的RFID卡将作废，人员需使用最新匹配的RFID卡进行签到。",
                OkButtonText = "重新匹配",
                CancelButtonText = "取消",
            })
            {
                // Only OK confirms; closing the dialog any other way returns false.
                return frmQuestionMessageBox.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only when it exists,
        /// then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four rows: a 70-pixel status banner, a 45-pixel search bar, the grid filling
        /// the rest, and a 75-pixel pager row. The search input starts hidden behind its label.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            panelSelectStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            lblSearch = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            ucSearchInput = new Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints.UcSearchInput();
            lblScreen = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            panelTable = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            dgvAttendeeList = new Velraren.OnsiteClient.BaseControls.DataGridViewEx();
            panelStatus = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            lblStatus = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            colOperation = new System.Windows.Forms.DataGridViewLinkColumn();
            colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCheckinStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPrintStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colBindRfidStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tableLayoutPanelMain.SuspendLayout();
            panelSelectStatus.SuspendLayout();
            panelTable.SuspendLayout();
            ((ISupportInitialize)dgvAttendeeList).BeginInit();
            panelStatus.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(panelSelectStatus, 0, 1);
            tableLayoutPanelMain.Controls.Add(panelTable, 0, 2);
            tableLayoutPanelMain.Controls.Add(panelStatus, 0, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 4;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tableLayoutPanelMain.Size = new Size(880, 580);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelSelectStatus
            // 
            panelSelectStatus.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            panelSelectStatus.BorderColor = Color.FromArgb(236, 235, 240);
            panelSelectStatus.BorderType = BorderType.Bottom;
            panelSelectStatus.Controls.Add(lblSearch);
            panelSelectStatus.Controls.Add(ucSearchInput);
            panelSelectStatus.Controls.Add(lblScreen);
            panelSelectStatus.Dock = DockStyle.Fill;
            panelSelectStatus.Location = new Point(30, 70);
            panelSelectStatus.Margin = new Padding(30, 0, 30, 0);
            panelSelectStatus.Name = "panelSelectStatus";
            panelSelectStatus.Size = new Size(820, 45);
            panelSelectStatus.TabIndex = 2;
            panelSelectStatus.ViewImage = null;
            panelSelectStatus.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // lblSearch
            // 
            lblSearch.ActionBehavior = null;
            lblSearch.ActionDataType = null;
            lblSearch.ActionDescription = null;
            lblSearch.ActionName = null;
            lblSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSearch.Cursor = Cursors.Hand;
            lblSearch.Image = Properties.Resources.icon_search;
            lblSearch.ImageAlign = ContentAlignment.MiddleLeft;
            lblSearch.IsOnlineOperation = false;
            lblSearch.Location = new Point(711, 12);
            lblSearch.Margin = new Padding(0);
            lblSearch.MouseEnterBackColor = Color.FromArgb(242, 242, 245);
            lblSearch.MouseEnterBackgroundImage = null;
            lblSearch.MouseEnterFont = null;
            lblSearch.MouseEnterForeColor = Color.Empty;
            lblSearch.Name = "lblSearch";
            lblSearch.NotSupportBackgroundImage = null;
            lblSearch.NotSupportFont = null;
            lblSearch.NotSupportForeColor = Color.Empty;
            lblSearch.NotSupportLanClientModel = false;
            lblSearch.NotSupportOfflineModel = false;
            lblSearch.NotSupportPartialClientModel = false;
            lblSearch.Size = new Size(52, 20);
            lblSearch.TabIndex = 7;
            lblSearch.Text = "搜索";
            lblSearch.TextAlign = ContentAlignment.MiddleRight;
            lblSearch.ToolTipText = null;
            lblSearch.Click += lblSearch_Click;
            // 
            // ucSearchInput
            // 
            ucSearchInput.BackColor = Color.Transparent;
            ucSearchInput.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            ucSearchInput.Location = new Point(617, 8);
            ucSearchInput.Margin = new Padding(0);
            ucSearchInput.Name = "ucSearchInput";
            ucSearchInput.Size = new Size(140, 30);
            ucSearchInput.TabIndex = 6;
            ucSearchInput.TipColor = SystemColors.Highlight;
            ucSearchInput.TipFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ucSearchInput.TipText = "";
            ucSearchInput.Visible = false;
            ucSearchInput.Search += UcSearchInput_SearchAsync;
            // 
            // lblScreen
            // 
            lblScreen.ActionBehavior = null;
            lblScreen.ActionDataType = null;
            lblScreen.ActionDescription = null;
            lblScreen.ActionName = null;
            lblScreen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblScreen.Cursor = Cursors.Hand;
            lblScreen.Image = Properties.Resources.icon_screen;
            lblScreen.ImageAlign = ContentAlignment.MiddleLeft;
            lblScreen.IsOnlineOperation = false;
            lblScreen.Location = new Point(767, 12);
            lblScreen.MouseEnterBackColor = Color.Empty;
            lblScreen.MouseEnterBackgroundImage = null;
            lblScreen.MouseEnterFont = null;
            lblScreen.MouseEnterForeColor = Color.Empty;
            lblScreen.Name = "lblScreen";
            lblScreen.NotSupportBackgroundImage = null;
            lblScreen.NotSupportFont = null;
            lblScreen.NotSupportForeColor = Color.Empty;
            lblScreen.NotSupportLanClientModel = false;
            lblScreen.NotSupportOfflineModel = false;
            lblScreen.NotSupportPartialClientModel = false;
            lblScreen.Size = new Size(52, 20);
            lblScreen.TabIndex = 5;
            lblScreen.Text = "筛选";
            lblScreen.TextAlign = ContentAlignment.MiddleRight;
            lblScreen.ToolTipText = null;
            // 
            // panelTable
            // 
            panelTable.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            panelTable.BorderColor = Color.FromArgb(227, 227, 227);
            panelTable.Controls.Add(dgvAttendeeList);
            panelTable.Dock = DockStyle.Fill;
            panelTable.Location = new Point(30, 115);
            panelTable.Margin = new Padding(30, 0, 30, 0);
            panelTable.Name = "panelTable";
            panelTable.Size = new Size(820, 390);
            panelTable.TabIndex = 3;
            panelTable.ViewImage = null;
            panelTable.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // dgvAttendeeList
            // 
            dgvAttendeeList.AllowUserToAddRows = false;
            dgvAttendeeList.AllowUserToDeleteRows = false;
            dgvAttendeeList.AllowUserToResizeColumns = false;
            dgvAttendeeList.AllowUserToResizeRows = false;
            dgvAttendeeList.BackgroundColor = Color.FromArgb(252, 252, 252);
            dgvAttendeeList.BorderStyle = BorderStyle.None;
            dgvAttendeeList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvAttendeeList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            dataGridViewCellStyle.ForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle.SelectionForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            dgvAttendeeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            dgvAttendeeList.ColumnHeadersHeight = 44;
            dgvAttendeeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvAttendeeList.Columns.AddRange(new DataGridViewColumn[] { colOperation, colName, colMobile, colEmail, colCheckinStatus, colPrintStatus, colBindRfidStatus });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvAttendeeList.DefaultCellStyle = dataGridViewCellStyle2;
            dgvAttendeeList.Dock = DockStyle.Fill;
            dgvAttendeeList.EnableHeadersVisualStyles = false;
            dgvAttendeeList.GridColor = Color.FromArgb(236, 235, 240);
            dgvAttendeeList.Location = new Point(0, 0);
            dgvAttendeeList.Margin = new Padding(0);
            dgvAttendeeList.MultiSelect = false;
            dgvAttendeeList.Name = "dgvAttendeeList";
            dgvAttendeeList.ReadOnly = true;
            dgvAttendeeList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgvAttendeeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvAttendeeList.RowHeadersVisible = false;
            dgvAttendeeList.RowHeadersWidth = 50;
            dgvAttendeeList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvAttendeeList.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            dgvAttendeeList.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvAttendeeList.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            dgvAttendeeList.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dgvAttendeeList.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvAttendeeList.RowTemplate.Height = 44;
            dgvAttendeeList.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvAttendeeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvAttendeeList.ShowFirstRowTopHorizontalGrid = true;
            dgvAttendeeList.Size = new Size(820, 390);
            dgvAttendeeList.TabIndex = 10;
            dgvAttendeeList.CellContentClick += DgvAttendeeList_CellContentClick;
            dgvAttendeeList.RowPostPaint += DgvAttendeeList_RowPostPaint;
            // 
            // panelStatus
            // 
            panelStatus.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            panelStatus.BackColor = Color.FromArgb(255, 249, 230);
            panelStatus.BorderColor = Color.FromArgb(227, 227, 227);
            panelStatus.Controls.Add(lblStatus);
            panelStatus.Dock = DockStyle.Fill;
            panelStatus.Location = new Point(0, 0);
            panelStatus.Margin = new Padding(0);
            panelStatus.Name = "panelStatus";
            panelStatus.Size = new Size(880, 70);
            panelStatus.TabIndex = 4;
            panelStatus.ViewImage = null;
            panelStatus.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // lblStatus
            // 
            lblStatus.ActionBehavior = null;
            lblStatus.ActionDataType = null;
            lblStatus.ActionDescription = null;
            lblStatus.ActionName = null;
            lblStatus.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblStatus.ForeColor = Color.FromArgb(255, 153, 0);
            lblStatus.Image = Properties.Resources.icon_warn_yellow_24x24;
            lblStatus.ImageAlign = ContentAlignment.MiddleLeft;
            lblStatus.IsOnlineOperation = false;
            lblStatus.Location = new Point(27, 18);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(418, 34);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "请选择要匹配的参会人，匹配后将自动打印RFID贴纸";
            lblStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // colOperation
            // 
            colOperation.ActiveLinkColor = Color.FromArgb(75, 101, 175);
            colOperation.Frozen = true;
            colOperation.HeaderText = "操作";
            colOperation.LinkBehavior = LinkBehavior.NeverUnderline;
            colOperation.LinkColor = Color.FromArgb(75, 101, 175);
            colOperation.Name = "colOperation";
            colOperation.ReadOnly = true;
            colOperation.Resizable = DataGridViewTriState.False;
            colOperation.Text = "查看";
            colOperation.Visible = true;
            colOperation.VisitedLinkColor = Color.FromArgb(75, 101, 175);
            colOperation.Width = 120;
            // 
            // colName
            // 
            colName.HeaderText = "姓名";
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            colName.Width = 150;
            // 
            // colMobile
            // 
            colMobile.HeaderText = "手机号";
            colMobile.Name = "colMobile";
            colMobile.ReadOnly = true;
            colMobile.SortMode = DataGridViewColumnSortMode.NotSortable;
            colMobile.Width = 110;
            // 
            // colEmail
            // 
            colEmail.HeaderText = "邮箱";
            colEmail.Name = "colEmail";
            colEmail.ReadOnly = true;
            colEmail.Width = 150;
            // 
            // colCheckinStatus
            // 
            colCheckinStatus.HeaderText = "签到状态";
            colCheckinStatus.Name = "colCheckinStatus";
            colCheckinStatus.ReadOnly = true;
            colCheckinStatus.Width = 90;
            // 
            // colPrintStatus
            // 
            colPrintStatus.HeaderText = "打印状态";
            colPrintStatus.Name = "colPrintStatus";
            colPrintStatus.ReadOnly = true;
            // 
            // colBindRfidStatus
            // 
            colBindRfidStatus.HeaderText = "匹配RFID卡";
            colBindRfidStatus.Name = "colBindRfidStatus";
            colBindRfidStatus.ReadOnly = true;
            colBindRfidStatus.Width = 110;
            // 
            // UcPrintRfidAttendeeList
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.FromArgb(252, 252, 252);
            Controls.Add(tableLayoutPanelMain);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            ForeColor = Color.Black;
            Margin = new Padding(0);
            Name = "UcPrintRfidAttendeeList";
            Size = new Size(880, 580);
            Title = "匹配参会人";
            Load += UcPrintAttendeeList_Load;
            tableLayoutPanelMain.ResumeLayout(false);
            panelSelectStatus.ResumeLayout(false);
            panelTable.ResumeLayout(false);
            ((ISupportInitialize)dgvAttendeeList).EndInit();
            panelStatus.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
