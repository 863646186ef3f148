/*
 * Shows the access-control summary: three cards for total attendees, entered and not entered, two
 * ring gauges, and a paged grid of entry points with their entry counts. The constructor adds a
 * pager that refers back to this view, and OnLoad starts a one-second timer. Each tick reads
 * totals from CheckinStatisticsMonitor.Default into ShowBventCheckinProgress. That method redraws
 * the cards and gauges, and reloads the current grid page only when a count has changed. The
 * paging base then hands each page to DoBindData. The card labels' Tag values hold the last shown
 * counts between ticks.
 */
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Monitors;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Statistics
{
    /// <summary>
    /// One control serves two view interfaces: RenderView and the one-second timer both feed
    /// ShowBventCheckinProgress, while UcSupportPagingBase supplies Total and RefreshCurrentPage
    /// and calls back into DoBindData with each page.
    /// </summary>
    public class UcAccessRecordStatisticsView : UcSupportPagingBase, ICheckinPointCheckinProgressStatisticsView, IBventStatisticsView
    {
        /// <summary>
        /// Pager placed in the bottom row of the main table, with this view as its CurrentView;
        /// DoBindData refreshes it after each page so it matches the new Total.
        /// </summary>
        private readonly UcPageMove _ucPageMove;
        /// <summary>
        /// Built in the constructor around this view; OnLoad calls its InitView only outside design
        /// mode, before the timer starts.
        /// </summary>
        private readonly CheckinPointCheckinStatisticsPersenter _persenter;

        /// <summary>
        /// Owns timerStatstic, because the timer is constructed with this container, so Dispose
        /// releases the timer along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private RoundPanel panelDetails;
        private UcSearchInput ucSearchInput;
        private MouseEnterStyleExLabel lblSearch;
        private SaveFileDialog saveFileDialog;
        private MouseEnterStyleExLabel lblExport;
        private MouseEnterStyleExLabel mouseEnterStyleExLabel1;
        private AutoDrawBorderTableLayoutPanel autoDrawBorderTableLayoutPanel1;
        private RoundPanel panelUncheckin;
        private MouseEnterStyleExLabel mouseEnterStyleExLabel2;
        private Label label1;
        /// <summary>
        /// Unlike the total and entered labels, this one gets no long Tag, because only those two
        /// counts are compared between ticks; its value is always derived from them.
        /// </summary>
        private Label lblUncheckinCount;
        private CircProgressBar circProgressBarUncheckin;
        private RoundPanel panelCheckin;
        private CircProgressBar circProgressBarCheckin;
        private Label lblCheckinCount;
        private Label label5;
        private MouseEnterStyleExLabel mouseEnterStyleExLabel5;
        private RoundPanel panelAll;
        private Label lblAllCount;
        private Label label3;
        private MouseEnterStyleExLabel mouseEnterStyleExLabel4;
        private RoundPanel panelTotalCount;
        /// <summary>
        /// After DoBindData, each row's Tag holds the CheckinPointCheckinStatistics it was built
        /// from.
        /// </summary>
        private DataGridViewEx dgvCheckinPointStatics;
        private PictureBox picPersons;
        private AutoDrawBorderPanel autoDrawBorderPanel1;
        private MouseEnterStyleExLabel mouseEnterStyleExLabel3;
        /// <summary>
        /// Set to 1000 ms in InitializeComponent, but left disabled until OnLoad outside design
        /// mode, so the designer never polls the monitor.
        /// </summary>
        private System.Windows.Forms.Timer timerStatstic;
        /// <summary>
        /// Hidden by the designer; its Index is the only column the cell-click handler accepts.
        /// </summary>
        private DataGridViewLinkColumn colOperation;
        private DataGridViewTextBoxColumn colCheckPointName;
        /// <summary>
        /// Hidden by the designer, yet DoBindData still writes the computed percentage into this
        /// column's cells.
        /// </summary>
        private DataGridViewProgressBarColumn colCheckinPercent;
        private DataGridViewTextBoxColumn colAttendedCount;

        public string SearchKeywords
        {
            get
            {
                // Starts empty and returns whatever SafeRunMethod assigned from the search box.
                string keywords = "";
                // Reading through SafeRunMethod lets callers outside the control's own handlers
                // ask for the keywords; SearchAccessKeywords returns this same value.
                this.SafeRunMethod(() => { keywords = ucSearchInput.Text; });
                return keywords;
            }
        }

        public string CheckinPointType
        {
            // A fixed value on every read, so this view only ever reports the "Access" entry-point
            // type.
            get { return "Access"; }
        }

        /// <summary>
        /// RenderView does nothing while this is null.
        /// </summary>
        public BventStatistics DataContext { get; set; }

        public string SearchAccessKeywords => SearchKeywords;

        /// <summary>
        /// This view exposes no time range: both bounds return null and IsQueryAll returns true on
        /// every read.
        /// </summary>
        public DateTime? TimeFrom => null;

        public DateTime? TimeTo => null;

        public bool IsQueryAll => true;

        /// <summary>
        /// 活动总人数与已入场人数来自 presenter 给的 DataContext
        /// </summary>
        public void RenderView()
        {
            // When DataContext is set, forwards its two totals, so the same clamping and change
            // check apply as for timer ticks.
            if (DataContext != null)
            {
                ShowBventCheckinProgress(DataContext.TotalAttendeeCount, DataContext.TotalAttendeeCountOfAttended);
            }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public UcAccessRecordStatisticsView()
        {
            // The designer sets both count labels' Tag to the string "0", so the two Tag lines
            // below must stay after this call; ShowBventCheckinProgress unboxes Tag as long and
            // would throw on a string.
            InitializeComponent();

            // Created only after InitializeComponent, because the pager is added to
            // tableLayoutPanelMain, which that call builds.
            _ucPageMove = new UcPageMove()
            {
                CurrentView = this,
                Anchor = AnchorStyles.None,
            };
            // Refreshed here before any page exists, again in OnLoad, and after every DoBindData,
            // so it always reflects the latest Total.
            _ucPageMove.RefreshPageMove();

            // Row 4 of the main table is the 64 px strip the designer leaves empty for this pager.
            this.tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 4);
            Title = "门禁统计";
            _persenter = new CheckinPointCheckinStatisticsPersenter(this);
            // The value must be a boxed long: the (long) unbox in ShowBventCheckinProgress fails
            // for a boxed int as well as for a string.
            this.lblAllCount.Tag = 0L;
            this.lblCheckinCount.Tag = 0L;
        }
        protected override void OnLoad(EventArgs e)
        {
            // Runs the base load first, so anything the paging base prepares on load is in place
            // before the first page request below.
            base.OnLoad(e);
            if (!DesignMode)
            {
                _ucPageMove.RefreshPageMove();
                _persenter.InitView();
                // Tags are already 0, so this call does not reload the page by itself; the
                // RefreshCurrentPage below loads the first page whether or not design mode
                // applies.
                ShowBventCheckinProgress(0, 0);
                // Enabled last, so the first tick comes after InitView and after the Tags hold
                // real long values.
                timerStatstic.Enabled = true;
            }
            // Runs in design mode too, so the designer still shows the grid and pager wired
            // through the paging base.
            RefreshCurrentPage();
        }
        protected override void DoBindData(object entites)
        {
            this.SafeRunMethod(() =>
            {
                // Clearing first ensures that a page with fewer entry points leaves no rows from
                // the previous page behind.
                this.dgvCheckinPointStatics.Rows.Clear();
                // A null argument or a payload of another type gives an empty grid and Total 0
                // rather than an exception.
                var resultList = entites as PaginatedItemsBody<CheckinPointCheckinStatistics>;
                var data = resultList?.List ?? new List<CheckinPointCheckinStatistics>();
                // Total is assigned before RefreshPageMove so the pager computes its page count
                // from the new value. A missing payload resets it to 0.
                Total = resultList?.TotalCount ?? 0;
                _ucPageMove.RefreshPageMove();
                // Sorting only orders the rows within the page already received; it does not
                // change which entry points land on which page.
                foreach (var checkinPointCheckinStatistics in data.OrderBy(p => p.CheckinPointName))
                {
                    // With 0 expected the share shows 100, a negative count shows 0, and otherwise
                    // it is a percentage, e.g. 30 of 120 gives 25.0.
                    double percent = checkinPointCheckinStatistics.ShouldCheckinAttendeeCount == 0 ? 100 : checkinPointCheckinStatistics.ShouldCheckinAttendeeCount > 0 ? (double)checkinPointCheckinStatistics.CheckinAttendeeCount / Convert.ToDouble(checkinPointCheckinStatistics.ShouldCheckinAttendeeCount) * 100.0 : 0;
                    // colOperation and colCheckinPercent are hidden, so only the name and entered
                    // count are visible; the link text and percentage are still stored in their
                    // cells.
                    object[] rowData = new object[]
                    {
                        "详情",
                        checkinPointCheckinStatistics.CheckinPointName,
                        percent,
                        checkinPointCheckinStatistics.CheckinAttendeeCount,
                        checkinPointCheckinStatistics.NotCheckinAttendeeCount
                    };
                    // AllowUserToAddRows is false, so there is no placeholder new row, and
                    // Rows.Count - 1 on the next line is the row just added.
                    this.dgvCheckinPointStatics.Rows.Add(rowData);
                    // Each row keeps its source statistics object in Tag, so a cell handler can
                    // read the entry point without parsing cells.
                    this.dgvCheckinPointStatics.Rows[this.dgvCheckinPointStatics.Rows.Count - 1].Tag = checkinPointCheckinStatistics;
                }
            });
        }

        /// <summary>
        /// 显示签到会议进度
        /// </summary>
        /// <param name="attendeeCount">参会人数</param>
        /// <param name="attendedAttendeeCount">已签到参会人数</param>
        public void ShowBventCheckinProgress(long attendeeCount, long attendedAttendeeCount)
        {
            // Clamps entered to the total so the not-entered count and the gauges never go
            // negative, e.g. total 50 with 60 entered is shown as 50 entered.
            if (attendeeCount < attendedAttendeeCount)
            {
                attendedAttendeeCount = attendeeCount;
            }
            //检查是否需要刷新
            long oldAllCount = (long)this.lblAllCount.Tag;
            // Both old values are read before SafeRunMethod overwrites the Tags. Reading them
            // afterwards would always match the new counts, and the grid would never reload.
            long oldCheckedCount = (long)this.lblCheckinCount.Tag;
            this.SafeRunMethod(() =>
            {
                // "N0" adds culture group separators and no decimals, e.g. 12345 shows as 12,345
                // under an English culture.
                this.lblAllCount.Text = attendeeCount.ToString("N0");
                this.lblAllCount.Tag = attendeeCount;
                this.lblCheckinCount.Text = attendedAttendeeCount.ToString("N0");
                this.lblCheckinCount.Tag = attendedAttendeeCount;
                lblUncheckinCount.Text = (attendeeCount - attendedAttendeeCount).ToString("N0");
                // A total of 0 skips the ratio and angle math below, which would otherwise divide
                // by zero.
                if (attendeeCount > 0)
                {
                    double completedRatio = (double)attendedAttendeeCount / attendeeCount;
                    // A share above 0 but below 1% uses the "p" format so it does not round to 0%,
                    // e.g. 3 of 1000 shows about 0.30% and 99.70%; exactly 0 takes the
                    // whole-number branch and shows 0% and 100%.
                    if (completedRatio < 0.01 && completedRatio > 0)
                    {
                        this.circProgressBarCheckin.Text = $"{completedRatio:p}";
                        this.circProgressBarUncheckin.Text = $"{1 - completedRatio:p}";
                    }
                    else
                    {
                        // Rounds to a whole percent and derives the other ring from the same
                        // rounded text so the two always sum to 100, e.g. 2 of 3 gives 67% and
                        // 33%.
                        var percentText = (completedRatio * 100).ToString("f0");
                        // The "f0" text holds a whole number here, because the clamp keeps the
                        // ratio within 0 to 1 for non-negative counts, so the int.Parse on the
                        // next line can read it back.
                        this.circProgressBarCheckin.Text = $"{percentText}%";
                        this.circProgressBarUncheckin.Text = $"{100 - int.Parse(percentText)}%";
                    }

                    // Truncates to whole degrees, e.g. 2 of 3 gives 240 for entered and 120 for
                    // not entered, so the two rings always total 360.
                    int checkinAngle = (int)((double)attendedAttendeeCount / attendeeCount * 360);
                    this.circProgressBarCheckin.AngleValue = checkinAngle;
                    this.circProgressBarUncheckin.AngleValue = 360 - checkinAngle;
                }
                else
                {
                    // With no attendees, both rings lose their text and arcs, while the three
                    // labels above still show the counts, e.g. 0, 0 and 0.
                    this.circProgressBarCheckin.Text = "";
                    this.circProgressBarCheckin.AngleValue = 0;
                    this.circProgressBarUncheckin.Text = "";
                    this.circProgressBarUncheckin.AngleValue = 0;
                }
            });
            // Reloading only on change keeps the one-second timer from refetching the grid page
            // when nothing moved.
            if (oldAllCount != attendeeCount || oldCheckedCount != attendedAttendeeCount)
            {
                RefreshCurrentPage();
            }
        }
        /// <summary>
        /// Reloads only the grid page; the cards and gauges keep their current values until the
        /// next tick or RenderView.
        /// </summary>
        public void RefreshView()
        {
            RefreshCurrentPage();
        }

        private async void ucSearchInput_Search(object sender, SearchEventArgs e)
        {
            using (new LoadingLayer("正在查询数据...", this.ParentForm, false))
            {
            }

        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            // Swaps the search link for the hidden search box and focuses it so typing can start
            // at once.
            this.lblSearch.Visible = false;
            this.ucSearchInput.Visible = true;
            this.ucSearchInput.Focus();
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Disposing components also disposes timerStatstic, which stops its ticks, so no tick
        /// reaches ShowBventCheckinProgress after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dgvCheckinPointStatics_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-cell clicks have RowIndex -1 and are excluded, so only data rows in the
            // operation column pass this check.
            if (e.RowIndex >= 0 && (e.ColumnIndex == this.colOperation.Index))
            {

            }
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so each call reads the shared
        /// monitor there, once per 1000 ms interval.
        /// </summary>
        private void timerStatstic_Tick(object sender, EventArgs e)
        {
            // Passes the event's attendee total and attended count from the shared monitor; this
            // is the only periodic source of the gauge figures.
            ShowBventCheckinProgress(CheckinStatisticsMonitor.Default.BventCheckinStatistics.AttendeeCount, CheckinStatisticsMonitor.Default.BventAttendStatistics.AttendedCount);
        }

        /// <summary>
        /// Main table rows from top to bottom: 45 px title, 144 px cards, 45 px details header, the
        /// grid taking the remaining height, and the 64 px pager row; the cards sit in 260 px
        /// columns separated by 20 px gaps.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.tableLayoutPanelMain = new AutoDrawBorderTableLayoutPanel();
            this.panelDetails = new RoundPanel();
            this.dgvCheckinPointStatics = new DataGridViewEx();
            this.colOperation = new DataGridViewLinkColumn();
            this.colCheckPointName = new DataGridViewTextBoxColumn();
            this.colCheckinPercent = new DataGridViewProgressBarColumn();
            this.colAttendedCount = new DataGridViewTextBoxColumn();
            this.lblSearch = new MouseEnterStyleExLabel();
            this.ucSearchInput = new UcSearchInput();
            this.lblExport = new MouseEnterStyleExLabel();
            this.mouseEnterStyleExLabel1 = new MouseEnterStyleExLabel();
            this.autoDrawBorderTableLayoutPanel1 = new AutoDrawBorderTableLayoutPanel();
            this.panelCheckin = new RoundPanel();
            this.circProgressBarCheckin = new CircProgressBar();
            this.lblCheckinCount = new Label();
            this.label5 = new Label();
            this.mouseEnterStyleExLabel5 = new MouseEnterStyleExLabel();
            this.panelAll = new RoundPanel();
            this.lblAllCount = new Label();
            this.label3 = new Label();
            this.mouseEnterStyleExLabel4 = new MouseEnterStyleExLabel();
            this.panelTotalCount = new RoundPanel();
            this.picPersons = new PictureBox();
            this.panelUncheckin = new RoundPanel();
            this.circProgressBarUncheckin = new CircProgressBar();
            this.lblUncheckinCount = new Label();
            this.label1 = new Label();
            this.mouseEnterStyleExLabel2 = new MouseEnterStyleExLabel();
            this.autoDrawBorderPanel1 = new AutoDrawBorderPanel();
            this.mouseEnterStyleExLabel3 = new MouseEnterStyleExLabel();
            this.saveFileDialog = new SaveFileDialog();
            this.timerStatstic = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointStatics)).BeginInit();
            this.autoDrawBorderTableLayoutPanel1.SuspendLayout();
            this.panelCheckin.SuspendLayout();
            this.panelAll.SuspendLayout();
            this.panelTotalCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPersons)).BeginInit();
            this.panelUncheckin.SuspendLayout();
            this.autoDrawBorderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelDetails, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.mouseEnterStyleExLabel1, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.autoDrawBorderTableLayoutPanel1, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.autoDrawBorderPanel1, 0, 2);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 5;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 144F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(850, 548);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelDetails
            // 
            this.panelDetails.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.panelDetails.BorderStyle = BorderStyle.FixedSingle;
            this.panelDetails.Controls.Add(this.dgvCheckinPointStatics);
            this.panelDetails.Controls.Add(this.lblSearch);
            this.panelDetails.Controls.Add(this.ucSearchInput);
            this.panelDetails.Controls.Add(this.lblExport);
            this.panelDetails.Curvature = 3;
            this.panelDetails.Dock = DockStyle.Fill;
            this.panelDetails.Location = new System.Drawing.Point(5, 234);
            this.panelDetails.Margin = new Padding(5, 0, 25, 0);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Opacity = 255;
            this.panelDetails.Selected = false;
            this.panelDetails.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelDetails.Size = new System.Drawing.Size(820, 250);
            this.panelDetails.TabIndex = 1;
            // 
            // dgvCheckinPointStatics
            // 
            this.dgvCheckinPointStatics.AllowUserToAddRows = false;
            this.dgvCheckinPointStatics.AllowUserToDeleteRows = false;
            this.dgvCheckinPointStatics.AllowUserToResizeColumns = false;
            this.dgvCheckinPointStatics.AllowUserToResizeRows = false;
            this.dgvCheckinPointStatics.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvCheckinPointStatics.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheckinPointStatics.BorderStyle = BorderStyle.None;
            this.dgvCheckinPointStatics.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.dgvCheckinPointStatics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCheckinPointStatics.ColumnHeadersHeight = 44;
            this.dgvCheckinPointStatics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCheckinPointStatics.Columns.AddRange(new DataGridViewColumn[] {
            this.colOperation,
            this.colCheckPointName,
            this.colCheckinPercent,
            this.colAttendedCount});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvCheckinPointStatics.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCheckinPointStatics.EnableAutoScaleWidth = false;
            this.dgvCheckinPointStatics.EnableHeadersVisualStyles = false;
            this.dgvCheckinPointStatics.GridColor = System.Drawing.Color.White;
            this.dgvCheckinPointStatics.IsSelectedAllPage = false;
            this.dgvCheckinPointStatics.Location = new System.Drawing.Point(3, 38);
            this.dgvCheckinPointStatics.Margin = new Padding(0);
            this.dgvCheckinPointStatics.MultiSelect = false;
            this.dgvCheckinPointStatics.Name = "dgvCheckinPointStatics";
            this.dgvCheckinPointStatics.ReadOnly = true;
            this.dgvCheckinPointStatics.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvCheckinPointStatics.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCheckinPointStatics.RowHeadersWidth = 15;
            this.dgvCheckinPointStatics.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCheckinPointStatics.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvCheckinPointStatics.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointStatics.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCheckinPointStatics.RowTemplate.Height = 44;
            this.dgvCheckinPointStatics.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvCheckinPointStatics.ShowFirstRowTopHorizontalGrid = true;
            this.dgvCheckinPointStatics.Size = new System.Drawing.Size(815, 211);
            this.dgvCheckinPointStatics.TabIndex = 117;
            this.dgvCheckinPointStatics.CellContentClick += new DataGridViewCellEventHandler(this.dgvCheckinPointStatics_CellContentClick);
            // 
            // colOperation
            // 
            this.colOperation.ActiveLinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.colOperation.HeaderText = "操作";
            this.colOperation.LinkBehavior = LinkBehavior.NeverUnderline;
            this.colOperation.LinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.colOperation.Name = "colOperation";
            this.colOperation.ReadOnly = true;
            this.colOperation.Resizable = DataGridViewTriState.False;
            this.colOperation.Text = "详情";
            this.colOperation.TrackVisitedState = false;
            this.colOperation.Visible = false;
            this.colOperation.VisitedLinkColor = System.Drawing.Color.FromArgb(75, 101, 175);
            this.colOperation.Width = 60;
            // 
            // colCheckPointName
            // 
            this.colCheckPointName.HeaderText = "门禁点名称";
            this.colCheckPointName.Name = "colCheckPointName";
            this.colCheckPointName.ReadOnly = true;
            this.colCheckPointName.Resizable = DataGridViewTriState.False;
            this.colCheckPointName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCheckPointName.Width = 200;
            // 
            // colCheckinPercent
            // 
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(62, 130, 248);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(62, 130, 248);
            this.colCheckinPercent.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCheckinPercent.HeaderText = "已签到人数占比";
            this.colCheckinPercent.Name = "colCheckinPercent";
            this.colCheckinPercent.ProgressBarBackColor = System.Drawing.Color.FromArgb(239, 244, 247);
            this.colCheckinPercent.ProgressBarForeColor = System.Drawing.Color.FromArgb(62, 130, 248);
            this.colCheckinPercent.ProgressBarHeight = 6;
            this.colCheckinPercent.ProgressBarWidth = 200;
            this.colCheckinPercent.ReadOnly = true;
            this.colCheckinPercent.Resizable = DataGridViewTriState.False;
            this.colCheckinPercent.Visible = false;
            this.colCheckinPercent.Width = 270;
            // 
            // colAttendedCount
            // 
            this.colAttendedCount.HeaderText = "已入场人数";
            this.colAttendedCount.Name = "colAttendedCount";
            this.colAttendedCount.ReadOnly = true;
            this.colAttendedCount.Resizable = DataGridViewTriState.False;
            this.colAttendedCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colAttendedCount.Width = 120;
            // 
            // lblSearch
            // 
            this.lblSearch.ActionBehavior = null;
            this.lblSearch.ActionDataType = null;
            this.lblSearch.ActionDescription = null;
            this.lblSearch.ActionName = null;
            this.lblSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSearch.Cursor = Cursors.Hand;
            this.lblSearch.Image = Resources.icon_search;
            this.lblSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.IsOnlineOperation = false;
            this.lblSearch.Location = new System.Drawing.Point(749, 9);
            this.lblSearch.Margin = new Padding(0);
            this.lblSearch.MouseEnterBackColor = System.Drawing.Color.FromArgb(242, 242, 245);
            this.lblSearch.MouseEnterBackgroundImage = null;
            this.lblSearch.MouseEnterFont = null;
            this.lblSearch.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.NotSupportBackgroundImage = null;
            this.lblSearch.NotSupportFont = null;
            this.lblSearch.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblSearch.NotSupportLanClientModel = false;
            this.lblSearch.NotSupportOfflineModel = false;
            this.lblSearch.NotSupportPartialClientModel = false;
            this.lblSearch.Size = new System.Drawing.Size(52, 20);
            this.lblSearch.TabIndex = 14;
            this.lblSearch.Text = "搜索";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSearch.ToolTipText = null;
            this.lblSearch.Click += new EventHandler(this.lblSearch_Click);
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ucSearchInput.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchInput.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new System.Drawing.Point(663, 5);
            this.ucSearchInput.Margin = new Padding(0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new System.Drawing.Size(140, 30);
            this.ucSearchInput.TabIndex = 12;
            this.ucSearchInput.TipColor = System.Drawing.SystemColors.Highlight;
            this.ucSearchInput.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucSearchInput.TipText = "";
            this.ucSearchInput.TipWidth = 90;
            this.ucSearchInput.Visible = false;
            this.ucSearchInput.Search += new EventHandler<SearchEventArgs>(this.ucSearchInput_Search);
            // 
            // lblExport
            // 
            this.lblExport.ActionBehavior = null;
            this.lblExport.ActionDataType = null;
            this.lblExport.ActionDescription = null;
            this.lblExport.ActionName = null;
            this.lblExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblExport.Cursor = Cursors.Hand;
            this.lblExport.Image = Resources.icon_screen;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.IsOnlineOperation = false;
            this.lblExport.Location = new System.Drawing.Point(746, 13);
            this.lblExport.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.lblExport.MouseEnterBackgroundImage = null;
            this.lblExport.MouseEnterFont = null;
            this.lblExport.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.lblExport.Name = "lblExport";
            this.lblExport.NotSupportBackgroundImage = null;
            this.lblExport.NotSupportFont = null;
            this.lblExport.NotSupportForeColor = System.Drawing.Color.Empty;
            this.lblExport.NotSupportLanClientModel = false;
            this.lblExport.NotSupportOfflineModel = false;
            this.lblExport.NotSupportPartialClientModel = false;
            this.lblExport.Size = new System.Drawing.Size(52, 20);
            this.lblExport.TabIndex = 11;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.ToolTipText = null;
            this.lblExport.Visible = false;
            this.lblExport.Click += new EventHandler(this.lblExport_Click);
            // 
            // mouseEnterStyleExLabel1
            // 
            this.mouseEnterStyleExLabel1.ActionBehavior = null;
            this.mouseEnterStyleExLabel1.ActionDataType = null;
            this.mouseEnterStyleExLabel1.ActionDescription = null;
            this.mouseEnterStyleExLabel1.ActionName = null;
            this.mouseEnterStyleExLabel1.AutoSize = true;
            this.mouseEnterStyleExLabel1.Cursor = Cursors.Default;
            this.mouseEnterStyleExLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mouseEnterStyleExLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mouseEnterStyleExLabel1.IsOnlineOperation = false;
            this.mouseEnterStyleExLabel1.Location = new System.Drawing.Point(3, 20);
            this.mouseEnterStyleExLabel1.Margin = new Padding(3, 20, 3, 0);
            this.mouseEnterStyleExLabel1.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel1.MouseEnterBackgroundImage = null;
            this.mouseEnterStyleExLabel1.MouseEnterFont = null;
            this.mouseEnterStyleExLabel1.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel1.Name = "mouseEnterStyleExLabel1";
            this.mouseEnterStyleExLabel1.NotSupportBackgroundImage = null;
            this.mouseEnterStyleExLabel1.NotSupportFont = null;
            this.mouseEnterStyleExLabel1.NotSupportForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel1.NotSupportLanClientModel = false;
            this.mouseEnterStyleExLabel1.NotSupportOfflineModel = false;
            this.mouseEnterStyleExLabel1.NotSupportPartialClientModel = false;
            this.mouseEnterStyleExLabel1.Size = new System.Drawing.Size(42, 21);
            this.mouseEnterStyleExLabel1.TabIndex = 12;
            this.mouseEnterStyleExLabel1.Text = "汇总";
            this.mouseEnterStyleExLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mouseEnterStyleExLabel1.ToolTipText = null;
            // 
            // autoDrawBorderTableLayoutPanel1
            // 
            this.autoDrawBorderTableLayoutPanel1.ColumnCount = 7;
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            this.autoDrawBorderTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.panelCheckin, 3, 0);
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.panelAll, 1, 0);
            this.autoDrawBorderTableLayoutPanel1.Controls.Add(this.panelUncheckin, 5, 0);
            this.autoDrawBorderTableLayoutPanel1.Dock = DockStyle.Fill;
            this.autoDrawBorderTableLayoutPanel1.Location = new System.Drawing.Point(0, 45);
            this.autoDrawBorderTableLayoutPanel1.Margin = new Padding(0);
            this.autoDrawBorderTableLayoutPanel1.Name = "autoDrawBorderTableLayoutPanel1";
            this.autoDrawBorderTableLayoutPanel1.RowCount = 1;
            this.autoDrawBorderTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.autoDrawBorderTableLayoutPanel1.Size = new System.Drawing.Size(850, 144);
            this.autoDrawBorderTableLayoutPanel1.TabIndex = 13;
            // 
            // panelCheckin
            // 
            this.panelCheckin.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.panelCheckin.BorderStyle = BorderStyle.FixedSingle;
            this.panelCheckin.Controls.Add(this.circProgressBarCheckin);
            this.panelCheckin.Controls.Add(this.lblCheckinCount);
            this.panelCheckin.Controls.Add(this.label5);
            this.panelCheckin.Controls.Add(this.mouseEnterStyleExLabel5);
            this.panelCheckin.Curvature = 3;
            this.panelCheckin.Dock = DockStyle.Fill;
            this.panelCheckin.Location = new System.Drawing.Point(286, 1);
            this.panelCheckin.Margin = new Padding(1);
            this.panelCheckin.Name = "panelCheckin";
            this.panelCheckin.Opacity = 0;
            this.panelCheckin.Selected = false;
            this.panelCheckin.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelCheckin.Size = new System.Drawing.Size(258, 142);
            this.panelCheckin.TabIndex = 2;
            // 
            // circProgressBarCheckin
            // 
            this.circProgressBarCheckin.BackColor = System.Drawing.Color.White;
            this.circProgressBarCheckin.CircBackBorderColor = System.Drawing.Color.FromArgb(244, 248, 255);
            this.circProgressBarCheckin.CircBackBorderWidth = 4;
            this.circProgressBarCheckin.CircForeBorderColor = System.Drawing.Color.Empty;
            this.circProgressBarCheckin.CircForeBorderWidth = 4;
            this.circProgressBarCheckin.ForeColor = System.Drawing.Color.FromArgb(62, 130, 248);
            this.circProgressBarCheckin.Location = new System.Drawing.Point(180, 60);
            this.circProgressBarCheckin.Name = "circProgressBarCheckin";
            this.circProgressBarCheckin.Size = new System.Drawing.Size(60, 60);
            this.circProgressBarCheckin.StartPoint = 270;
            this.circProgressBarCheckin.TabIndex = 16;
            // 
            // lblCheckinCount
            // 
            this.lblCheckinCount.AutoSize = true;
            this.lblCheckinCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckinCount.ForeColor = System.Drawing.Color.FromArgb(62, 130, 248);
            this.lblCheckinCount.Location = new System.Drawing.Point(17, 87);
            this.lblCheckinCount.Margin = new Padding(0, 0, 3, 0);
            this.lblCheckinCount.Name = "lblCheckinCount";
            this.lblCheckinCount.Size = new System.Drawing.Size(28, 31);
            this.lblCheckinCount.TabIndex = 15;
            this.lblCheckinCount.Tag = "0";
            this.lblCheckinCount.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.label5.Location = new System.Drawing.Point(21, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 17);
            this.label5.TabIndex = 14;
            this.label5.Text = "所有已入场人数";
            // 
            // mouseEnterStyleExLabel5
            // 
            this.mouseEnterStyleExLabel5.ActionBehavior = null;
            this.mouseEnterStyleExLabel5.ActionDataType = null;
            this.mouseEnterStyleExLabel5.ActionDescription = null;
            this.mouseEnterStyleExLabel5.ActionName = null;
            this.mouseEnterStyleExLabel5.Anchor = AnchorStyles.Left;
            this.mouseEnterStyleExLabel5.AutoSize = true;
            this.mouseEnterStyleExLabel5.Cursor = Cursors.Default;
            this.mouseEnterStyleExLabel5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.mouseEnterStyleExLabel5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mouseEnterStyleExLabel5.IsOnlineOperation = false;
            this.mouseEnterStyleExLabel5.Location = new System.Drawing.Point(20, 20);
            this.mouseEnterStyleExLabel5.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel5.MouseEnterBackgroundImage = null;
            this.mouseEnterStyleExLabel5.MouseEnterFont = null;
            this.mouseEnterStyleExLabel5.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel5.Name = "mouseEnterStyleExLabel5";
            this.mouseEnterStyleExLabel5.NotSupportBackgroundImage = null;
            this.mouseEnterStyleExLabel5.NotSupportFont = null;
            this.mouseEnterStyleExLabel5.NotSupportForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel5.NotSupportLanClientModel = false;
            this.mouseEnterStyleExLabel5.NotSupportOfflineModel = false;
            this.mouseEnterStyleExLabel5.NotSupportPartialClientModel = false;
            this.mouseEnterStyleExLabel5.Size = new System.Drawing.Size(51, 19);
            this.mouseEnterStyleExLabel5.TabIndex = 13;
            this.mouseEnterStyleExLabel5.Text = "已入场";
            this.mouseEnterStyleExLabel5.ToolTipText = null;
            // 
            // panelAll
            // 
            this.panelAll.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.panelAll.BorderStyle = BorderStyle.FixedSingle;
            this.panelAll.Controls.Add(this.lblAllCount);
            this.panelAll.Controls.Add(this.label3);
            this.panelAll.Controls.Add(this.mouseEnterStyleExLabel4);
            this.panelAll.Controls.Add(this.panelTotalCount);
            this.panelAll.Curvature = 3;
            this.panelAll.Dock = DockStyle.Fill;
            this.panelAll.Location = new System.Drawing.Point(6, 1);
            this.panelAll.Margin = new Padding(1);
            this.panelAll.Name = "panelAll";
            this.panelAll.Opacity = 0;
            this.panelAll.Selected = false;
            this.panelAll.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelAll.Size = new System.Drawing.Size(258, 142);
            this.panelAll.TabIndex = 1;
            // 
            // lblAllCount
            // 
            this.lblAllCount.AutoSize = true;
            this.lblAllCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAllCount.ForeColor = System.Drawing.Color.FromArgb(84, 186, 93);
            this.lblAllCount.Location = new System.Drawing.Point(17, 87);
            this.lblAllCount.Margin = new Padding(0, 0, 3, 0);
            this.lblAllCount.Name = "lblAllCount";
            this.lblAllCount.Size = new System.Drawing.Size(28, 31);
            this.lblAllCount.TabIndex = 15;
            this.lblAllCount.Tag = "0";
            this.lblAllCount.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.label3.Location = new System.Drawing.Point(21, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 17);
            this.label3.TabIndex = 14;
            this.label3.Text = "累计所有参会人数";
            // 
            // mouseEnterStyleExLabel4
            // 
            this.mouseEnterStyleExLabel4.ActionBehavior = null;
            this.mouseEnterStyleExLabel4.ActionDataType = null;
            this.mouseEnterStyleExLabel4.ActionDescription = null;
            this.mouseEnterStyleExLabel4.ActionName = null;
            this.mouseEnterStyleExLabel4.Anchor = AnchorStyles.Left;
            this.mouseEnterStyleExLabel4.AutoSize = true;
            this.mouseEnterStyleExLabel4.Cursor = Cursors.Default;
            this.mouseEnterStyleExLabel4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.mouseEnterStyleExLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mouseEnterStyleExLabel4.IsOnlineOperation = false;
            this.mouseEnterStyleExLabel4.Location = new System.Drawing.Point(20, 20);
            this.mouseEnterStyleExLabel4.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel4.MouseEnterBackgroundImage = null;
            this.mouseEnterStyleExLabel4.MouseEnterFont = null;
            this.mouseEnterStyleExLabel4.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel4.Name = "mouseEnterStyleExLabel4";
            this.mouseEnterStyleExLabel4.NotSupportBackgroundImage = null;
            this.mouseEnterStyleExLabel4.NotSupportFont = null;
            this.mouseEnterStyleExLabel4.NotSupportForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel4.NotSupportLanClientModel = false;
            this.mouseEnterStyleExLabel4.NotSupportOfflineModel = false;
            this.mouseEnterStyleExLabel4.NotSupportPartialClientModel = false;
            this.mouseEnterStyleExLabel4.Size = new System.Drawing.Size(79, 19);
            this.mouseEnterStyleExLabel4.TabIndex = 13;
            this.mouseEnterStyleExLabel4.Text = "总参会人员";
            this.mouseEnterStyleExLabel4.ToolTipText = null;
            // 
            // panelTotalCount
            // 
            this.panelTotalCount.BackColor = System.Drawing.Color.FromArgb(245, 251, 246);
            this.panelTotalCount.Controls.Add(this.picPersons);
            this.panelTotalCount.Curvature = 30;
            this.panelTotalCount.Location = new System.Drawing.Point(180, 60);
            this.panelTotalCount.Name = "panelTotalCount";
            this.panelTotalCount.Opacity = 0;
            this.panelTotalCount.Selected = false;
            this.panelTotalCount.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelTotalCount.Size = new System.Drawing.Size(60, 60);
            this.panelTotalCount.TabIndex = 3;
            // 
            // picPersons
            // 
            this.picPersons.Image = Resources.icon_persons_green;
            this.picPersons.Location = new System.Drawing.Point(16, 18);
            this.picPersons.Name = "picPersons";
            this.picPersons.Size = new System.Drawing.Size(27, 24);
            this.picPersons.TabIndex = 0;
            this.picPersons.TabStop = false;
            // 
            // panelUncheckin
            // 
            this.panelUncheckin.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.panelUncheckin.BorderStyle = BorderStyle.FixedSingle;
            this.panelUncheckin.Controls.Add(this.circProgressBarUncheckin);
            this.panelUncheckin.Controls.Add(this.lblUncheckinCount);
            this.panelUncheckin.Controls.Add(this.label1);
            this.panelUncheckin.Controls.Add(this.mouseEnterStyleExLabel2);
            this.panelUncheckin.Curvature = 3;
            this.panelUncheckin.Dock = DockStyle.Fill;
            this.panelUncheckin.Location = new System.Drawing.Point(566, 1);
            this.panelUncheckin.Margin = new Padding(1);
            this.panelUncheckin.Name = "panelUncheckin";
            this.panelUncheckin.Opacity = 0;
            this.panelUncheckin.Selected = false;
            this.panelUncheckin.SelectedBorderColor = System.Drawing.Color.Empty;
            this.panelUncheckin.Size = new System.Drawing.Size(258, 142);
            this.panelUncheckin.TabIndex = 0;
            // 
            // circProgressBarUncheckin
            // 
            this.circProgressBarUncheckin.BackColor = System.Drawing.Color.White;
            this.circProgressBarUncheckin.CircBackBorderColor = System.Drawing.Color.FromArgb(255, 251, 241);
            this.circProgressBarUncheckin.CircBackBorderWidth = 4;
            this.circProgressBarUncheckin.CircForeBorderColor = System.Drawing.Color.Empty;
            this.circProgressBarUncheckin.CircForeBorderWidth = 4;
            this.circProgressBarUncheckin.ForeColor = System.Drawing.Color.FromArgb(255, 173, 14);
            this.circProgressBarUncheckin.Location = new System.Drawing.Point(180, 60);
            this.circProgressBarUncheckin.Name = "circProgressBarUncheckin";
            this.circProgressBarUncheckin.Size = new System.Drawing.Size(60, 60);
            this.circProgressBarUncheckin.StartPoint = 270;
            this.circProgressBarUncheckin.TabIndex = 16;
            // 
            // lblUncheckinCount
            // 
            this.lblUncheckinCount.AutoSize = true;
            this.lblUncheckinCount.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUncheckinCount.ForeColor = System.Drawing.Color.FromArgb(255, 173, 14);
            this.lblUncheckinCount.Location = new System.Drawing.Point(17, 87);
            this.lblUncheckinCount.Margin = new Padding(0, 0, 3, 0);
            this.lblUncheckinCount.Name = "lblUncheckinCount";
            this.lblUncheckinCount.Size = new System.Drawing.Size(28, 31);
            this.lblUncheckinCount.TabIndex = 15;
            this.lblUncheckinCount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.label1.Location = new System.Drawing.Point(21, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "所有未入场人数";
            // 
            // mouseEnterStyleExLabel2
            // 
            this.mouseEnterStyleExLabel2.ActionBehavior = null;
            this.mouseEnterStyleExLabel2.ActionDataType = null;
            this.mouseEnterStyleExLabel2.ActionDescription = null;
            this.mouseEnterStyleExLabel2.ActionName = null;
            this.mouseEnterStyleExLabel2.Anchor = AnchorStyles.Left;
            this.mouseEnterStyleExLabel2.AutoSize = true;
            this.mouseEnterStyleExLabel2.Cursor = Cursors.Default;
            this.mouseEnterStyleExLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.mouseEnterStyleExLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mouseEnterStyleExLabel2.IsOnlineOperation = false;
            this.mouseEnterStyleExLabel2.Location = new System.Drawing.Point(20, 20);
            this.mouseEnterStyleExLabel2.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel2.MouseEnterBackgroundImage = null;
            this.mouseEnterStyleExLabel2.MouseEnterFont = null;
            this.mouseEnterStyleExLabel2.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel2.Name = "mouseEnterStyleExLabel2";
            this.mouseEnterStyleExLabel2.NotSupportBackgroundImage = null;
            this.mouseEnterStyleExLabel2.NotSupportFont = null;
            this.mouseEnterStyleExLabel2.NotSupportForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel2.NotSupportLanClientModel = false;
            this.mouseEnterStyleExLabel2.NotSupportOfflineModel = false;
            this.mouseEnterStyleExLabel2.NotSupportPartialClientModel = false;
            this.mouseEnterStyleExLabel2.Size = new System.Drawing.Size(51, 19);
            this.mouseEnterStyleExLabel2.TabIndex = 13;
            this.mouseEnterStyleExLabel2.Text = "未入场";
            this.mouseEnterStyleExLabel2.ToolTipText = null;
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoDrawBorderPanel1.Controls.Add(this.mouseEnterStyleExLabel3);
            this.autoDrawBorderPanel1.Dock = DockStyle.Fill;
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(0, 189);
            this.autoDrawBorderPanel1.Margin = new Padding(0);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(850, 45);
            this.autoDrawBorderPanel1.TabIndex = 14;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // mouseEnterStyleExLabel3
            // 
            this.mouseEnterStyleExLabel3.ActionBehavior = null;
            this.mouseEnterStyleExLabel3.ActionDataType = null;
            this.mouseEnterStyleExLabel3.ActionDescription = null;
            this.mouseEnterStyleExLabel3.ActionName = null;
            this.mouseEnterStyleExLabel3.AutoSize = true;
            this.mouseEnterStyleExLabel3.Cursor = Cursors.Default;
            this.mouseEnterStyleExLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mouseEnterStyleExLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mouseEnterStyleExLabel3.IsOnlineOperation = false;
            this.mouseEnterStyleExLabel3.Location = new System.Drawing.Point(3, 19);
            this.mouseEnterStyleExLabel3.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel3.MouseEnterBackgroundImage = null;
            this.mouseEnterStyleExLabel3.MouseEnterFont = null;
            this.mouseEnterStyleExLabel3.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel3.Name = "mouseEnterStyleExLabel3";
            this.mouseEnterStyleExLabel3.NotSupportBackgroundImage = null;
            this.mouseEnterStyleExLabel3.NotSupportFont = null;
            this.mouseEnterStyleExLabel3.NotSupportForeColor = System.Drawing.Color.Empty;
            this.mouseEnterStyleExLabel3.NotSupportLanClientModel = false;
            this.mouseEnterStyleExLabel3.NotSupportOfflineModel = false;
            this.mouseEnterStyleExLabel3.NotSupportPartialClientModel = false;
            this.mouseEnterStyleExLabel3.Size = new System.Drawing.Size(42, 21);
            this.mouseEnterStyleExLabel3.TabIndex = 15;
            this.mouseEnterStyleExLabel3.Text = "明细";
            this.mouseEnterStyleExLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mouseEnterStyleExLabel3.ToolTipText = null;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xls";
            this.saveFileDialog.Filter = "excel文件|*.xls";
            // 
            // timerStatstic
            // 
            this.timerStatstic.Interval = 1000;
            this.timerStatstic.Tick += new EventHandler(this.timerStatstic_Tick);
            // 
            // UcAccessRecordStatisticsView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new Padding(0);
            this.Name = "UcAccessRecordStatisticsView";
            this.Size = new System.Drawing.Size(850, 548);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.panelDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointStatics)).EndInit();
            this.autoDrawBorderTableLayoutPanel1.ResumeLayout(false);
            this.panelCheckin.ResumeLayout(false);
            this.panelCheckin.PerformLayout();
            this.panelAll.ResumeLayout(false);
            this.panelAll.PerformLayout();
            this.panelTotalCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPersons)).EndInit();
            this.panelUncheckin.ResumeLayout(false);
            this.panelUncheckin.PerformLayout();
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.autoDrawBorderPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
