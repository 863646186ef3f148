/*
 * Shows an event's exhibitors in a paged grid and handles search, row clicks, export and opening
 * the add-attendee web page. The constructor builds the designed controls, creates an
 * OrganizationListPersenter bound to this view, puts a UcPageMove pager under the grid and
 * subscribes to the export state event. Search and full refresh both ask the presenter for the
 * first page. DoBindData receives each page as a PaginatedItemsBody<Exhibitor>, rebuilds the
 * columns on the first page and stores each Exhibitor in its row's Tag, where the link column
 * reads it back to open a details view. The export subscription is dropped again when the control
 * is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Organization
{
    public class SubUcExhibitorListView : UcSupportPagingBase, IOrganizationListView 
    {
        private readonly OrganizationListPersenter _persenter;

        /// <summary>
        /// 分页控件
        /// </summary>
        private readonly UcPageMove _ucPageMove;

        private System.ComponentModel.IContainer components;
        private DataGridViewEx dgvOrganizations;
        private AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private AutoDrawBorderPanel panelTable;
        private AutoDrawBorderPanel panelSelectStatus;
        private UcSearchInput ucSearchInput;
        private Label lblSelectStatus;
        private UcButtonEx btnExport;
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// Link column whose "查看" cells open the row's exhibitor; the click handler identifies it
        /// by its Index.
        /// </summary>
        private DataGridViewLinkColumn colAction;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colCheckinStatus;
        private DataGridViewTextBoxColumn colAuditStatus;
        private DataGridViewTextBoxColumn colDisabled;
        private DataGridViewTextBoxColumn colExhibitionHall;
        private DataGridViewTextBoxColumn colExhibitorArea;
        private DataGridViewTextBoxColumn colOfflineBoothNumber;
        private DataGridViewTextBoxColumn colBoothArea;
        private DataGridViewTextBoxColumn colAgencyName;
        private DataGridViewTextBoxColumn colContactsFullName;
        private DataGridViewTextBoxColumn ContactsPhone;
        private DataGridViewTextBoxColumn colFreeCardQuota;
        private DataGridViewTextBoxColumn colApplyCardQuota;
        private DataGridViewTextBoxColumn colCertCount;
        private DataGridViewTextBoxColumn colPrintCount;
        private DataGridViewTextBoxColumn colReciveCount;

        /// <summary>
        /// 搜索内容
        /// </summary>
        public string SearchKeyWords
        {
            // Reads and writes the search box text directly, so setting it does not start a search
            // by itself.
            get { return ucSearchInput.Text; }
            set { ucSearchInput.Text = value; }
        }

        /// <summary>
        /// 签到状态
        /// </summary>
        public string CheckinStatus { get; set; }


        /// <summary>
        /// Read once when the instance is built, so it is null when no event is selected then and
        /// does not follow a later event change.
        /// </summary>
        private List<BventField> ExhibitorFields = Settings.SelectedBvent?.ExhibitorFields;

        //是否删除无登记信息的数据
        public bool RemoveNotRegisteredData { get; set; }

        /// <summary>
        /// 签到点id
        /// </summary>
        public string CheckinPointId { get; set; }

    public SubUcExhibitorListView()
    {
      // Must run first: the presenter, the pager and the layout call below all use controls
      // created here.
      this.InitializeComponent();
      this._persenter = new OrganizationListPersenter((IOrganizationListView) this);
      this.Disposed += new EventHandler(this.SubUcExhibitorListView_Disposed);
      this._ucPageMove = new UcPageMove() { CurrentView = (IPagedListOperationView) this, Anchor = AnchorStyles.None };
      // Row 2 is the 75-pixel row that InitializeComponent leaves empty for the pager.
      this.tableLayoutPanelMain.Controls.Add((Control) this._ucPageMove, 0, 2);
      EventBus.Subscribe<ExportCheckinPointStateChangedEventArgs>("ExportExhibitorStateChanged", new EventHandler<ExportCheckinPointStateChangedEventArgs>(this.OnExportCheckinPointStateChanged));
    }

        public void AddNotFoundResult()
        {
            // Docked to fill the table panel, so once brought to the front it covers the grid.
            UcSearchAttendeeNotFoundView ucNotFound = new UcSearchAttendeeNotFoundView() { Name = "ucNotFound", Dock = DockStyle.Fill };

            // Each call adds another placeholder; RemoveNotFoundResult removes all of them.
            panelTable.Controls.Add(ucNotFound);

            ucNotFound.BringToFront();
        }

        /// <summary>
        /// 清除无找到结果界面
        /// </summary>
        public void RemoveNotFoundResult()
        {

            // ToList takes a snapshot first, because removing controls while enumerating Controls
            // itself would change the collection during the loop.
            foreach (var ucNotFound in panelTable.Controls.OfType<UcSearchAttendeeNotFoundView>().ToList())
            {
                this.panelTable.Controls.Remove(ucNotFound);
            }
        }

        public async Task FullRefreshAsync()
        {
            // A full refresh restarts from page 1 rather than reloading the current page.
            await this._persenter.MoveToFirstAsync();
        }

    public void RenderView()
    {
      this.btnExport.Title = ResourceVisitor.GetString("System_Btn_Export", "导出");
      this.ucSearchInput.TipText = ResourceVisitor.GetString("Exhibitor_ListView_SearchTips", "搜索展商/联系人姓名/手机号");
      // Replaces the header style set in InitializeComponent, so header alignment and colours fall
      // back to the grid's defaults.
      this.dgvOrganizations.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle()
      {
        Font = Builtin.GridHeaderFont
      };
      // The designer columns are dropped except colAction, which is added back first; the rest are
      // built by GetExhibitorColumn or GetColumn from a field name, the current column count as
      // position and a width.
      this.dgvOrganizations.Columns.Clear();
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.colAction);
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("Name", this.dgvOrganizations.Columns.Count, 180));
      // Check-in and audit columns come from GetColumn while the others come from
      // GetExhibitorColumn.
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetColumn("CheckinStatus", this.dgvOrganizations.Columns.Count, 120));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetColumn("AuditStatus", this.dgvOrganizations.Columns.Count, 100));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("DisabledStatus", this.dgvOrganizations.Columns.Count, 100));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("ExhibitionHall", this.dgvOrganizations.Columns.Count, 160));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("ExhibitionArea", this.dgvOrganizations.Columns.Count, 160));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("OfflineBoothNumber", this.dgvOrganizations.Columns.Count, 180));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("BoothArea", this.dgvOrganizations.Columns.Count, 100));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("AgencyName", this.dgvOrganizations.Columns.Count, 120));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("ContactsFullName", this.dgvOrganizations.Columns.Count, 120));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("ContactsPhone", this.dgvOrganizations.Columns.Count, 120));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("FreeCardQuota", this.dgvOrganizations.Columns.Count, 160));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("ApplyCardQuota", this.dgvOrganizations.Columns.Count, 160));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("TotalCertificateCount", this.dgvOrganizations.Columns.Count, 100));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("TotalPrintCertificateCount", this.dgvOrganizations.Columns.Count, 100));
      this.dgvOrganizations.Columns.Add((DataGridViewColumn) this.GetExhibitorColumn("TotalReceiveCertificateCount", this.dgvOrganizations.Columns.Count, 100));
    }

    protected override async void DoBindData(object entites)
    {
      // Each bind starts without the not-found placeholder, so a search that now finds rows shows
      // the grid again.
      this.RemoveNotFoundResult();
      // Columns are rebuilt only for page 1 or below; later pages reuse the existing columns.
      if (this.CurrentPageIndex <= 1)
        this.RenderView();
      this.dgvOrganizations.Rows.Clear();

      // A null argument, another type or a null List all give an empty list and, on the next line,
      // a total of 0.
      List<Exhibitor> source = (entites as PaginatedItemsBody<Exhibitor>)?.List?.ToList<Exhibitor>() ?? new List<Exhibitor>();
      this.Total = (entites as PaginatedItemsBody<Exhibitor>)?.TotalCount ?? 0;
      // For example a TotalCount of 57 gives "共 57 家展商" with the default template.
      this.lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_TotalExhibitor", "共 {0} 家展商"), (object) this.Total);
      // Called after Total is set so the pager works from the new count.
      this._ucPageMove.RefreshPageMove();        

      // color1 marks signed-in and approved cells; color2 marks cells of rows with DisabledStatus
      // 1.
      Color color1 = Color.FromArgb(31, 185, 74);
      Color color2 = Color.FromArgb((int) byte.MaxValue, 128, 128);
      foreach (Exhibitor exhibitor in source)
      {
            string exhibitionArea = exhibitor.ExhibitionArea;
            string exhibitionHall = exhibitor.ExhibitionHall;
            // Hall and area keep the exhibitor's raw values unless event field definitions are
            // loaded.
            if (ExhibitorFields != null)
            {
                if (!string.IsNullOrWhiteSpace(exhibitionArea))
                {
                    // nameof yields the plain string "ExhibitionArea", which is matched against
                    // each field's FieldName.
                    var area = ExhibitorFields.FirstOrDefault(x => x.FieldName == nameof(exhibitor.ExhibitionArea));
                    if (area != null && !string.IsNullOrWhiteSpace(area.Options))
                    {
                        // The raw value is swapped only when it is non-blank and the matching
                        // field has non-blank Options; a null result from GetExhibitorFieldValue
                        // leaves the cell empty.
                        exhibitionArea = exhibitor.GetExhibitorFieldValue(area)?.ToString();
                    }
                }

                if (!string.IsNullOrWhiteSpace(exhibitionHall))
                {
                    var hall = ExhibitorFields.FirstOrDefault(x => x.FieldName == nameof(exhibitor.ExhibitionHall));
                    if (hall != null && !string.IsNullOrWhiteSpace(hall.Options))
                    {
                        // Same rule as for the area: replaced only for a non-blank value whose
                        // field has non-blank Options.
                        exhibitionHall = exhibitor.GetExhibitorFieldValue(hall)?.ToString();
                    }
                }

            }

            // Values are positional and must stay in the same order as the columns added in
            // RenderView, starting with the link text for colAction.
            var itemArr = new List<object>()
                              {
                                  ResourceVisitor.GetString("AttendeeList_Btn_View", "查看"),
                                  exhibitor.GetFormatedFieldValue("Name", exhibitor.Name),
                                  exhibitor.GetFormatedFieldValue("CheckinStatus", exhibitor.CheckinStatus),
                                  exhibitor.GetFormatedFieldValue("AuditStatus", exhibitor.AuditStatus),
                                  exhibitor.GetFormatedFieldValue("DisabledStatus", exhibitor.DisabledStatus),
                                  exhibitionHall,
                                  exhibitionArea,
                                  exhibitor.OfflineBoothNumber,
                                  exhibitor.BoothArea,
                                  exhibitor.AgencyName,
                                  exhibitor.ContactsFullName,
                                  exhibitor.ContactsPhone,
                                  exhibitor.FreeCardQuota,
                                  exhibitor.ApplyCardQuota,
                                  exhibitor.TotalCertificateCount(),
                                  exhibitor.TotalPrintCertificateCount(),
                                  exhibitor.TotalReceiveCertificateCount()
                              };

            dgvOrganizations.Rows.Add(itemArr.ToArray());
            // With AllowUserToAddRows off there is no trailing new-row placeholder, so the last
            // row is the one just added.
            var row = dgvOrganizations.Rows[dgvOrganizations.Rows.Count-1];
            // The click handler casts this Tag back to Exhibitor to open the details view.
            row.Tag = exhibitor;

            // Only SignedIn turns green; every other check-in code keeps the default colour.
            if (exhibitor.CheckinStatus == Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.CheckinStatus.SignedIn.Code)
            {
                row.Cells[2].Style.ForeColor = color1;
                // Selection colour is set too, otherwise the colour would change while the row is
                // selected.
                row.Cells[2].Style.SelectionForeColor = color1;
            }
            if (exhibitor.AuditStatus == AuditStatus.Approved.Code)
            {
                row.Cells[3].Style.ForeColor = color1;
                row.Cells[3].Style.SelectionForeColor = color1;
            }
            // DisabledStatus equal to 1 is the only value coloured in the ban column.
            if (exhibitor.DisabledStatus == 1)
            {
                row.Cells[4].Style.ForeColor = color2;
                row.Cells[4].Style.SelectionForeColor = color2;
            }
        }
    }

        /// <summary>
        /// 添加展会参会
        /// </summary>
        public async Task AddExhibitionAttendeeAsync()
        {
            try
            {
                // Returns silently for events whose IndustryType is not Exhibition.
                if (Settings.SelectedBvent.IndustryType != IndustryType.Exhibition.Code) return;
                
                var webAuthCode = await _persenter.GetWebAuthCodeAsync();
                var orgId = Settings.TopOrgId;
                var relationType = Settings.SelectedBvent.RelationType;

                // For an event id "E1" the path is "home/E1/audience/adduser", which is combined
                // with the auth code into the redirect URL.
                string urlPath = $"home/{Settings.SelectedBventId}/audience/adduser";
                var reqUrl = HttpHelper.BuildDbmsSiteRedirectUrl(webAuthCode, urlPath);

                // A false result from OpenUrl leads to a warning asking for a default browser
                // instead of an exception.
                if (!HttpHelper.OpenUrl(reqUrl))
                {
                    MessageBoxEx.ShowWarning("请设置默认浏览器", "");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the auth code request, is shown as an error with the
                // exception message.
                this.ShowError(ex.Message,"错误");

            }

        }

        private void DgvCheckinPointList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs only while painting row 0, so the line is drawn once per paint.
            if (e.RowIndex != 0)
                return;
            Graphics graphics = e.Graphics;
            using (Pen pen = new Pen(this.dgvOrganizations.GridColor))
            {
                // Cell (-1, -1) is the top-left header cell; its left edge is where the line
                // starts.
                Rectangle displayRectangle = this.dgvOrganizations.GetCellDisplayRectangle(-1, -1, true);
                // Draws the grid-colour line along the bottom edge of the column headers, across
                // the full control width.
                graphics.DrawLine(pen, new Point(displayRectangle.Left, this.dgvOrganizations.ColumnHeadersHeight), new Point(this.dgvOrganizations.Width, this.dgvOrganizations.ColumnHeadersHeight));
            }
        }

        /// <summary>
      /// 查询回调
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private async void UcSearchInput_SearchAsync(object sender, SearchEventArgs e)
    {
      // A new search always starts from page 1.
      await this._persenter.MoveToFirstAsync();
    }

    public List<Attendee> SelectedAttendees { get; private set; }

    public async Task ExportAsync()
    {
      await Task.CompletedTask;
    }
    /// <summary>
    /// 操作选择
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvAttendeeList_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      // RowIndex -1 is the header row; clicks there and clicks in other columns are ignored.
      if (e.ColumnIndex != this.colAction.Index || e.RowIndex < 0)
        return;
      // The loading layer is disposed when ShowView returns, so it covers the time spent building
      // and showing the details view.
      using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), (IWin32Window) this, false))
      this.MainContainer.ShowView((IViewBase) new UcOrganizationBaseInfoView((Exhibitor) this.dgvOrganizations.Rows[e.RowIndex].Tag));
    }

    private async void btnExport_Click(object sender, EventArgs e)
    {
      // Cancelling the dialog exports nothing.
      if (this.saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      // The loading layer is given the same event name the constructor subscribes to.
      new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), (IWin32Window) this, "ExportExhibitorStateChanged");
            // The chosen path goes to the presenter; the dialog filter allows only .xlsx files.
            await this._persenter.ExportAsync(this.saveFileDialog.FileName);
    }

    private void OnExportCheckinPointStateChanged(
      object sender,
      ExportCheckinPointStateChangedEventArgs args)
    {
      // Progress states other than Finished are ignored, so the message appears once per completed
      // export.
      if (args.ExportDataStatus != ExportDataStatusEnum.Finished.Code)
        return;
      this.SafeRunMethod((Action) (() =>
      {
        // Success is shown through ShowWarning with an empty caption.
        MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_ExportSuccessful", "导出成功"), "");
      }));
    }

    private void SubUcExhibitorListView_Disposed(object sender, EventArgs e)
    {
      // The delegate built here has the same target and method as the one subscribed in the
      // constructor.
      EventBus.UnSubscribe<ExportCheckinPointStateChangedEventArgs>("ExportExhibitorStateChanged", new EventHandler<ExportCheckinPointStateChangedEventArgs>(this.OnExportCheckinPointStateChanged));
    }

    protected override void Dispose(bool disposing)
    {
      // components is only disposed when it was created and disposal is explicit.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a 45-pixel status bar with count, export button and search box, a fill row
    /// holding the grid, and a 75-pixel bottom row left empty for the pager. The column set defined
    /// here is replaced by RenderView when page 1 is bound.
    /// </summary>
    private void InitializeComponent()
    {
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
      this.tableLayoutPanelMain = new AutoDrawBorderTableLayoutPanel();
      this.panelSelectStatus = new AutoDrawBorderPanel();
      this.btnExport = new UcButtonEx();
      this.lblSelectStatus = new Label();
      this.ucSearchInput = new UcSearchInput();
      this.panelTable = new AutoDrawBorderPanel();
      this.dgvOrganizations = new DataGridViewEx();
      this.colAction = new DataGridViewLinkColumn();
      this.colName = new DataGridViewTextBoxColumn();
      this.colCheckinStatus = new DataGridViewTextBoxColumn();
      this.colAuditStatus = new DataGridViewTextBoxColumn();
      this.colDisabled = new DataGridViewTextBoxColumn();
      this.colExhibitionHall = new DataGridViewTextBoxColumn();
      this.colExhibitorArea = new DataGridViewTextBoxColumn();
      this.colOfflineBoothNumber = new DataGridViewTextBoxColumn();
      this.colBoothArea = new DataGridViewTextBoxColumn();
      this.colAgencyName = new DataGridViewTextBoxColumn();
      this.colContactsFullName = new DataGridViewTextBoxColumn();
      this.ContactsPhone = new DataGridViewTextBoxColumn();
      this.colFreeCardQuota = new DataGridViewTextBoxColumn();
      this.colApplyCardQuota = new DataGridViewTextBoxColumn();
      this.colCertCount = new DataGridViewTextBoxColumn();
      this.colPrintCount = new DataGridViewTextBoxColumn();
      this.colReciveCount = new DataGridViewTextBoxColumn();
      this.saveFileDialog = new SaveFileDialog();
      this.tableLayoutPanelMain.SuspendLayout();
      this.panelSelectStatus.SuspendLayout();
      this.panelTable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.dgvOrganizations).BeginInit();
      this.SuspendLayout();
      // tableLayoutPanelMain
      this.tableLayoutPanelMain.BackColor = Color.Transparent;
      this.tableLayoutPanelMain.ColumnCount = 1;
      this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      this.tableLayoutPanelMain.Controls.Add(this.panelSelectStatus, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 1);
      this.tableLayoutPanelMain.Dock = DockStyle.Fill;
      this.tableLayoutPanelMain.Location = new Point(0, 0);
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      this.tableLayoutPanelMain.RowCount = 3;
      this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
      this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 75f));
      this.tableLayoutPanelMain.Size = new Size(880, 465);
      this.tableLayoutPanelMain.TabIndex = 1;
      // panelSelectStatus
      this.panelSelectStatus.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
      this.panelSelectStatus.BorderColor = Color.FromArgb(236, 235, 240);
      this.panelSelectStatus.BorderType = BorderType.Bottom;
      this.panelSelectStatus.Controls.Add(this.btnExport);
      this.panelSelectStatus.Controls.Add(this.lblSelectStatus);
      this.panelSelectStatus.Controls.Add(this.ucSearchInput);
      this.panelSelectStatus.Dock = DockStyle.Fill;
      this.panelSelectStatus.Location = new Point(30, 0);
      this.panelSelectStatus.Margin = new Padding(30, 0, 30, 0);
      this.panelSelectStatus.Name = "panelSelectStatus";
      this.panelSelectStatus.Size = new Size(820, 45);
      this.panelSelectStatus.TabIndex = 2;
      this.panelSelectStatus.ViewImage = null;
      this.panelSelectStatus.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
      // btnExport
      this.btnExport.ActionBehavior = null;
      this.btnExport.ActionDataType = null;
      this.btnExport.ActionDescription = null;
      this.btnExport.ActionName = null;
      this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnExport.AutoSize = true;
      this.btnExport.BackColor = Color.White;
      this.btnExport.BorderColor = Color.FromArgb(227, 227, 227);
      this.btnExport.Cursor = Cursors.Hand;
      this.btnExport.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.btnExport.ForeColor = Color.Black;
      this.btnExport.Icon = Properties.Resources.icon_export_2;
      this.btnExport.IconLocation = new Point(8, 10);
      this.btnExport.IconSize = new Size(12, 12);
      this.btnExport.IsOnlineOperation = true;
      this.btnExport.Location = new Point(370, 4);
      this.btnExport.Margin = new Padding(0);
      this.btnExport.Name = "btnExport";
      this.btnExport.RightToLeft = RightToLeft.No;
      this.btnExport.Size = new Size(84, 32);
      this.btnExport.TabIndex = 9;
      this.btnExport.Title = "导出";
      this.btnExport.TitleLocation = new Point(26, 6);
      this.btnExport.Click += new EventHandler(this.btnExport_Click);
      // lblSelectStatus
      this.lblSelectStatus.AutoSize = true;
      this.lblSelectStatus.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.lblSelectStatus.ForeColor = SystemColors.ControlText;
      this.lblSelectStatus.Location = new Point(5, 19);
      this.lblSelectStatus.Name = "lblSelectStatus";
      this.lblSelectStatus.Size = new Size(94, 17);
      this.lblSelectStatus.TabIndex = 7;
      this.lblSelectStatus.Text = "共0人，已选0人";
      // ucSearchInput
      this.ucSearchInput.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.ucSearchInput.BackColor = Color.Transparent;
      this.ucSearchInput.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.ucSearchInput.Location = new Point(469, 4);
      this.ucSearchInput.Margin = new Padding(0);
      this.ucSearchInput.Name = "ucSearchInput";
      this.ucSearchInput.Size = new Size(350, 32);
      this.ucSearchInput.TabIndex = 6;
      this.ucSearchInput.TipColor = Color.FromArgb(127, 127, 127);
      this.ucSearchInput.TipFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.ucSearchInput.TipText = "搜索展商/联系人姓名/手机号";
      this.ucSearchInput.TipWidth = 300;
      this.ucSearchInput.Search += new EventHandler<SearchEventArgs>(this.UcSearchInput_SearchAsync);
      // panelTable
      this.panelTable.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
      this.panelTable.BorderColor = Color.FromArgb(227, 227, 227);
      this.panelTable.Controls.Add(this.dgvOrganizations);
      this.panelTable.Dock = DockStyle.Fill;
      this.panelTable.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.panelTable.Location = new Point(30, 45);
      this.panelTable.Margin = new Padding(30, 0, 30, 0);
      this.panelTable.Name = "panelTable";
      this.panelTable.Size = new Size(820, 345);
      this.panelTable.TabIndex = 3;
      this.panelTable.ViewImage = null;
      this.panelTable.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
      // dgvOrganizations
      this.dgvOrganizations.AllowUserToAddRows = false;
      this.dgvOrganizations.AllowUserToDeleteRows = false;
      this.dgvOrganizations.AllowUserToResizeColumns = false;
      this.dgvOrganizations.AllowUserToResizeRows = false;
      this.dgvOrganizations.BackgroundColor = Color.FromArgb(252, 252, 252);
      this.dgvOrganizations.BorderStyle = BorderStyle.None;
      this.dgvOrganizations.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
      this.dgvOrganizations.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = Color.FromArgb(252, 252, 252);
      dataGridViewCellStyle1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle1.ForeColor = Color.FromArgb(127, 127, 127, 127);
      dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(252, 252, 252);
      dataGridViewCellStyle1.SelectionForeColor = Color.Black;
      this.dgvOrganizations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvOrganizations.ColumnHeadersHeight = 44;
      this.dgvOrganizations.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dgvOrganizations.Columns.AddRange(new DataGridViewColumn[]
      {
        this.colAction,
        this.colName,
        this.colCheckinStatus,
        this.colAuditStatus,
        this.colDisabled,
        this.colExhibitionHall,
        this.colExhibitorArea,
        this.colOfflineBoothNumber,
        this.colBoothArea,
        this.colAgencyName,
        this.colContactsFullName,
        this.ContactsPhone,
        this.colFreeCardQuota,
        this.colApplyCardQuota,
        this.colCertCount,
        this.colPrintCount,
        this.colReciveCount
      });
      this.dgvOrganizations.Cursor = Cursors.Default;
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = Color.FromArgb(252, 252, 252);
      dataGridViewCellStyle2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle2.ForeColor = Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(252, 252, 252);
      dataGridViewCellStyle2.SelectionForeColor = Color.Black;
      dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.dgvOrganizations.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgvOrganizations.Dock = DockStyle.Fill;
      this.dgvOrganizations.EnableAutoScaleWidth = true;
      this.dgvOrganizations.EnableHeadersVisualStyles = false;
      this.dgvOrganizations.GridColor = Color.FromArgb(236, 235, 240);
      this.dgvOrganizations.IsSelectedAllPage = false;
      this.dgvOrganizations.Location = new Point(0, 0);
      this.dgvOrganizations.Margin = new Padding(0);
      this.dgvOrganizations.MultiSelect = false;
      this.dgvOrganizations.Name = "dgvOrganizations";
      this.dgvOrganizations.ReadOnly = true;
      this.dgvOrganizations.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = Color.FromArgb(252, 252, 252);
      dataGridViewCellStyle3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle3.ForeColor = Color.Black;
      dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(252, 252, 252);
      dataGridViewCellStyle3.SelectionForeColor = Color.Black;
      this.dgvOrganizations.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.dgvOrganizations.RowHeadersVisible = false;
      this.dgvOrganizations.RowHeadersWidth = 50;
      this.dgvOrganizations.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      dataGridViewCellStyle4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.dgvOrganizations.RowsDefaultCellStyle = dataGridViewCellStyle4;
      this.dgvOrganizations.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.dgvOrganizations.RowTemplate.Height = 44;
      this.dgvOrganizations.RowTemplate.Resizable = DataGridViewTriState.False;
      this.dgvOrganizations.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvOrganizations.ShowFirstRowTopHorizontalGrid = false;
      this.dgvOrganizations.Size = new Size(820, 345);
      this.dgvOrganizations.TabIndex = 9;
      this.dgvOrganizations.CellContentClick += new DataGridViewCellEventHandler(this.dgvAttendeeList_CellContentClick);
      this.dgvOrganizations.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DgvCheckinPointList_RowPostPaint);
      // colAction
      this.colAction.ActiveLinkColor = Color.FromArgb(75, 101, 175);
      dataGridViewCellStyle5.ForeColor = Color.FromArgb(75, 101, 175);
      dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(75, 101, 175);
      this.colAction.DefaultCellStyle = dataGridViewCellStyle5;
      this.colAction.Frozen = true;
      this.colAction.HeaderText = "";
      this.colAction.LinkBehavior = LinkBehavior.NeverUnderline;
      this.colAction.LinkColor = Color.FromArgb(75, 101, 175);
      this.colAction.MinimumWidth = 9;
      this.colAction.Name = "colAction";
      this.colAction.ReadOnly = true;
      this.colAction.Resizable = DataGridViewTriState.False;
      this.colAction.Text = "";
      this.colAction.TrackVisitedState = false;
      this.colAction.VisitedLinkColor = Color.FromArgb(75, 101, 175);
      this.colAction.Width = 70;
      // colName
      dataGridViewCellStyle6.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.colName.DefaultCellStyle = dataGridViewCellStyle6;
      this.colName.Frozen = true;
      this.colName.HeaderText = "展商名称";
      this.colName.MinimumWidth = 9;
      this.colName.Name = "colName";
      this.colName.ReadOnly = true;
      this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.colName.Width = 186;
      // colCheckinStatus
      dataGridViewCellStyle7.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.colCheckinStatus.DefaultCellStyle = dataGridViewCellStyle7;
      this.colCheckinStatus.HeaderText = "签到状态";
      this.colCheckinStatus.MinimumWidth = 9;
      this.colCheckinStatus.Name = "colCheckinStatus";
      this.colCheckinStatus.ReadOnly = true;
      this.colCheckinStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.colCheckinStatus.Width = 175;
      // colAuditStatus
      dataGridViewCellStyle8.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.colAuditStatus.DefaultCellStyle = dataGridViewCellStyle8;
      this.colAuditStatus.HeaderText = "审核状态";
      this.colAuditStatus.MinimumWidth = 9;
      this.colAuditStatus.Name = "colAuditStatus";
      this.colAuditStatus.ReadOnly = true;
      this.colAuditStatus.Width = 175;
      // colDisabled
      dataGridViewCellStyle9.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.colDisabled.DefaultCellStyle = dataGridViewCellStyle9;
      this.colDisabled.HeaderText = "是否封禁";
      this.colDisabled.MinimumWidth = 9;
      this.colDisabled.Name = "colDisabled";
      this.colDisabled.ReadOnly = true;
      this.colDisabled.Width = 175;
      // colExhibitionHall
      dataGridViewCellStyle10.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.colExhibitionHall.DefaultCellStyle = dataGridViewCellStyle10;
      this.colExhibitionHall.HeaderText = "展馆";
      this.colExhibitionHall.MinimumWidth = 9;
      this.colExhibitionHall.Name = "colExhibitionHall";
      this.colExhibitionHall.ReadOnly = true;
      this.colExhibitionHall.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.colExhibitionHall.Width = 120;
      // colExhibitorArea
      this.colExhibitorArea.HeaderText = "展区";
      this.colExhibitorArea.Name = "colExhibitorArea";
      this.colExhibitorArea.ReadOnly = true;
      this.colExhibitorArea.Width = 120;
      // colOfflineBoothNumber
      dataGridViewCellStyle11.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.colOfflineBoothNumber.DefaultCellStyle = dataGridViewCellStyle11;
      this.colOfflineBoothNumber.HeaderText = "展位号";
      this.colOfflineBoothNumber.MinimumWidth = 9;
      this.colOfflineBoothNumber.Name = "colOfflineBoothNumber";
      this.colOfflineBoothNumber.ReadOnly = true;
      this.colOfflineBoothNumber.Width = 175;
      // colBoothArea
      dataGridViewCellStyle12.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.colBoothArea.DefaultCellStyle = dataGridViewCellStyle12;
      this.colBoothArea.HeaderText = "展位面积";
      this.colBoothArea.MinimumWidth = 9;
      this.colBoothArea.Name = "colBoothArea";
      this.colBoothArea.ReadOnly = true;
      this.colBoothArea.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.colBoothArea.Width = 175;
      // colAgencyName
      this.colAgencyName.HeaderText = "所属展团";
      this.colAgencyName.Name = "colAgencyName";
      this.colAgencyName.ReadOnly = true;
      this.colAgencyName.Width = 160;
      // colContactsFullName
      dataGridViewCellStyle13.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.colContactsFullName.DefaultCellStyle = dataGridViewCellStyle13;
      this.colContactsFullName.HeaderText = "联系人";
      this.colContactsFullName.MinimumWidth = 9;
      this.colContactsFullName.Name = "colContactsFullName";
      this.colContactsFullName.ReadOnly = true;
      this.colContactsFullName.Width = 175;
      // ContactsPhone
      dataGridViewCellStyle14.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.ContactsPhone.DefaultCellStyle = dataGridViewCellStyle14;
      this.ContactsPhone.HeaderText = "联系人手机号";
      this.ContactsPhone.MinimumWidth = 9;
      this.ContactsPhone.Name = "ContactsPhone";
      this.ContactsPhone.ReadOnly = true;
      this.ContactsPhone.Width = 175;
      // colFreeCardQuota
      dataGridViewCellStyle15.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.colFreeCardQuota.DefaultCellStyle = dataGridViewCellStyle15;
      this.colFreeCardQuota.HeaderText = "免费证件额度";
      this.colFreeCardQuota.Name = "colFreeCardQuota";
      this.colFreeCardQuota.ReadOnly = true;
      // colApplyCardQuota
      dataGridViewCellStyle16.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.colApplyCardQuota.DefaultCellStyle = dataGridViewCellStyle16;
      this.colApplyCardQuota.HeaderText = "收费证件额度";
      this.colApplyCardQuota.Name = "colApplyCardQuota";
      this.colApplyCardQuota.ReadOnly = true;
      // colCertCount
      dataGridViewCellStyle17.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 134);
      this.colCertCount.DefaultCellStyle = dataGridViewCellStyle17;
      this.colCertCount.HeaderText = "已申领";
      this.colCertCount.Name = "colCertCount";
      this.colCertCount.ReadOnly = true;
      // colPrintCount
      dataGridViewCellStyle18.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.colPrintCount.DefaultCellStyle = dataGridViewCellStyle18;
      this.colPrintCount.HeaderText = "已制证";
      this.colPrintCount.Name = "colPrintCount";
      this.colPrintCount.ReadOnly = true;
      // colReciveCount
      dataGridViewCellStyle19.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
      this.colReciveCount.DefaultCellStyle = dataGridViewCellStyle19;
      this.colReciveCount.HeaderText = "已领取";
      this.colReciveCount.Name = "colReciveCount";
      this.colReciveCount.ReadOnly = true;
      // saveFileDialog
      this.saveFileDialog.DefaultExt = "*.zip";
      this.saveFileDialog.Filter = "excel文件|*.xlsx";
      // SubUcExhibitorListView
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.BackColor = Color.Transparent;
      this.Controls.Add(this.tableLayoutPanelMain);
      this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.Name = "SubUcExhibitorListView";
      this.Size = new Size(880, 465);
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.panelSelectStatus.ResumeLayout(false);
      this.panelSelectStatus.PerformLayout();
      this.panelTable.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.dgvOrganizations).EndInit();
      this.ResumeLayout(false);
    }
  }
}
