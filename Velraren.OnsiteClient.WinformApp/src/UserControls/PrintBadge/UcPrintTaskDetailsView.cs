/*
 * Shows one badge print task's attendees in a paged grid and keeps that grid current while badges
 * print. The presenter is built with the view and receives the task id on load; setting
 * DataContext writes the header labels and restarts paging at the first page. Print events carry a
 * whole task: when its id matches this view's, only its Details are copied in and the current page
 * is redrawn. Each page move slices Details by PageSize and rebuilds every grid row, colouring the
 * status cell by the raw status value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Print.EventArgs;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// 查看打印任务详细视图
    /// </summary>
    public class UcPrintTaskDetailsView : UcSupportPagingBase, IPrintTaskDetailView
    {
        /// <summary>
        /// Pager placed in the layout's third row; BindData refreshes it after every rebind so it
        /// reflects the new Total.
        /// </summary>
        private readonly UcPageMove _ucPageMove;
        private readonly PrintTaskDetailPersenter _persenter;
        /// <summary>
        /// Compared against every incoming print event's task id, so events for other tasks leave
        /// this view untouched.
        /// </summary>
        private readonly string _taskId;

        /// <summary>
        /// The event handlers replace only its Details, so the name and creation date shown keep
        /// the values from the last DataContext assignment.
        /// </summary>
        private PrintTask _printTask;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private UserActionLabel userActionLabel1;
        private UserActionLabel lblCreateDate;
        private UserActionLabel lblTaskName;
        private DataGridViewEx dgvAttendeeList;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colPrintStatus;
        private DataGridViewTextBoxColumn colAttendeeType;
        private DataGridViewTextBoxColumn colMobile;
        private DataGridViewTextBoxColumn colPrintCount;
        private DataGridViewTextBoxColumn colLastPrintTime;

        /// <summary>
        /// Mirrors the rows now in the grid: index i here is the item behind grid row i.
        /// </summary>
        private readonly List<PrintTaskItem> _showDetails =
            new List<PrintTaskItem>();

        /// <summary>
        /// The steps run in a required order. InitializeComponent must run before the pager is
        /// added, because it creates tableLayoutPanel1. The presenter is built only after the view
        /// is complete, and its InitView call waits until OnLoad.
        /// </summary>
        public UcPrintTaskDetailsView(string taskId)
        {
            this._taskId = taskId;
            InitializeComponent();
            // Anchor None centres the pager inside its table cell instead of stretching it.
            _ucPageMove = new UcPageMove {CurrentView = this, Anchor = AnchorStyles.None};
            // Cell (0, 2) is the third, 60-pixel row that InitializeComponent leaves empty for the
            // pager.
            tableLayoutPanel1.Controls.Add(_ucPageMove, 0, 2);
            _persenter = new PrintTaskDetailPersenter(this);
            // All three subscriptions go to handlers that share the same filter, so a started,
            // completed or whole-task event for this task id each refreshes the visible page.
            this.Subscribe<PrintAttendeeBadgeCompletedEventArgs>("PrintAttendeeBadgeCompleted",
                OnPrintAttendeeBadgeComplated);
            this.Subscribe<PrintAttendeeBadgeStartedEventArgs>("PrintAttendeeBadgeStarted",
                OnPrintAttendeeBadgeStarted);
            this.Subscribe<PrintTaskCompletedEventArgs>("PrintTaskCompleted",
                OnPrintTaskCompleted);
            Title = "查看胸卡打印任务详情";
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base Load handling runs first, and only then does the presenter receive the
            // stored task id.
            base.OnLoad(e);
            // Loading is deferred to OnLoad so the presenter works with a fully built control.
            _persenter.InitView(_taskId);
        }

        public PrintTask DataContext
        {
            get => _printTask;
            // The setter keeps the given object as it is, so the event handlers later write
            // Details straight into it.
            set
            {
                _printTask = value;
                // Any new task resets the header text and sends the list back to page one.
                this.SafeRunMethod(ShowTaskInfo);
            }
        }

        /// <summary>
        /// This is read only in BindData to look up type names, so a change here shows up only on
        /// the next page move.
        /// </summary>
        public List<AttendeeType> AttendeeTypes { get; set; }

        /// <summary>
        /// Events that arrive before DataContext is set are ignored. The match uses the
        /// constructor's _taskId, not _printTask.Id, so a DataContext for a different task would
        /// still take this task's Details.
        /// </summary>
        private void OnPrintAttendeeBadgeComplated(object sender, PrintAttendeeBadgeCompletedEventArgs args)
        {
            if (_printTask != null && args.Task.Id == _taskId)
            {
                // The whole list reference is swapped, and Total is recalculated from it on the
                // next page move.
                _printTask.Details = args.Task.Details;
                this.SafeRunMethod(RefreshCurrentPage);
            }
        }

        /// <summary>
        /// This uses the same guard and Details copy as the completed-badge handler.
        /// </summary>
        private void OnPrintAttendeeBadgeStarted(object sender, PrintAttendeeBadgeStartedEventArgs args)
        {
            if (_printTask != null && args.Task.Id == _taskId)
            {
                _printTask.Details = args.Task.Details;
                this.SafeRunMethod(RefreshCurrentPage);
            }
        }

        /// <summary>
        /// This uses the same guard and Details copy as the per-badge handlers.
        /// </summary>
        private void OnPrintTaskCompleted(object sender, PrintTaskCompletedEventArgs args)
        {
            if (_printTask != null && args.Task.Id == _taskId)
            {
                _printTask.Details = args.Task.Details;
                this.SafeRunMethod(RefreshCurrentPage);
            }
        }

        /// <summary>
        /// MoveToPageIndex is treated as 1-based: page 1 skips 0 items. Skip ignores a negative
        /// count, so page 0 with PageSize 10 gives Skip(-10), which still shows the first 10 items.
        /// A page past the end, such as page 4 of 25 items, skips 30 and shows an empty grid.
        /// </summary>
        protected override void OnPageMoving(PageMovingEventArgs args)
        {
            base.OnPageMoving(args);
            if (args != null)
            {
                // Total always counts the whole task. With 25 items, PageSize 10 and page 3: Skip
                // 20, Take 10 yields the last 5 items. A null task or Details gives Total 0 and an
                // empty page.
                this.Total = this.DataContext?.Details?.Count ?? 0;
                // Total is assigned before BindData, because BindData finishes by refreshing the
                // pager, which must see the new count.
                List<PrintTaskItem> showDetails = (this.DataContext?.Details ?? new List<PrintTaskItem>())
                    .Skip((args.MoveToPageIndex - 1) * this.PageSize).Take(this.PageSize).ToList();
                BindData(showDetails);
            }
        }

        private void BindData(List<PrintTaskItem> details)
        {
            // Grid rows and _showDetails are both cleared so they stay in step.
            dgvAttendeeList.Rows.Clear();
            _showDetails.Clear();
            // The header font is set again on every bind, using the same 12-pixel regular face the
            // designer applies.
            dgvAttendeeList.ColumnHeadersDefaultCellStyle.Font =
                new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)134);

            // An empty list leaves the grid empty, but the pager is still refreshed below.
            foreach (var item in details)
            {
                // Values must follow the column order. The type cell is blank when AttendeeTypes
                // is unset or has no matching Id; a null PrintCount shows as 0.
                var row = new object[]
                {
                    item.AttendeeName, PrintTaskStatus.GetName(item.PrintStatus),
                    this.AttendeeTypes?.FirstOrDefault(t => t.Id == item.AttendeeTypeId)?.Name,
                    item.AttendeeMobile, item.PrintCount ?? 0, item.LastPrintTime
                };
                dgvAttendeeList.Rows.Add(row);
                // The last row is taken as the row just added. That holds only because
                // AllowUserToAddRows is false, so there is no trailing new-row placeholder.
                DataGridViewRow gridViewRow = dgvAttendeeList.Rows[dgvAttendeeList.Rows.Count - 1];
                // Matches the raw status value, not the display name from GetName, and is
                // case-sensitive: Completed is green, Printing is orange.
                if (item.PrintStatus == "Completed")
                {
                    // SelectionForeColor is given the same colour as ForeColor. With FullRowSelect
                    // and a white selection background, a selected row keeps its status colour
                    // instead of switching to the default selection colour.
                    gridViewRow.Cells[colPrintStatus.Index].Style.ForeColor =
                        System.Drawing.Color.FromArgb(97, 186, 70);
                    gridViewRow.Cells[colPrintStatus.Index].Style.SelectionForeColor =
                        System.Drawing.Color.FromArgb(97, 186, 70);
                }
                else if (item.PrintStatus == "Printing")
                {
                    gridViewRow.Cells[colPrintStatus.Index].Style.ForeColor =
                        System.Drawing.Color.FromArgb(255, 156, 7);
                    gridViewRow.Cells[colPrintStatus.Index].Style.SelectionForeColor =
                        System.Drawing.Color.FromArgb(255, 156, 7);
                }
                else
                {
                    // Other statuses are set back to the grid defaults explicitly, so colours
                    // never depend on an earlier state.
                    gridViewRow.Cells[colPrintStatus.Index].Style.ForeColor =
                        dgvAttendeeList.DefaultCellStyle.ForeColor;
                    gridViewRow.Cells[colPrintStatus.Index].Style.SelectionForeColor =
                        dgvAttendeeList.DefaultCellStyle.SelectionForeColor;
                }
            }
            // Filled only after all rows exist, keeping the index match with the grid.
            _showDetails.AddRange(details);
            // The pager is refreshed last, after Total and the rows are both final.
            _ucPageMove.RefreshPageMove();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from managed code and only if it was
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a fixed 120-pixel header row, a grid row filling the rest, and a 60-pixel row
        /// that the constructor fills with the pager.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle printStatusCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle attendeeTypeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle mobileCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle printCountCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lastPrintTimeCellStyle = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.userActionLabel1 = new UserActionLabel();
            this.lblCreateDate = new UserActionLabel();
            this.lblTaskName = new UserActionLabel();
            this.dgvAttendeeList = new DataGridViewEx();
            this.colName = new DataGridViewTextBoxColumn();
            this.colPrintStatus = new DataGridViewTextBoxColumn();
            this.colAttendeeType = new DataGridViewTextBoxColumn();
            this.colMobile = new DataGridViewTextBoxColumn();
            this.colPrintCount = new DataGridViewTextBoxColumn();
            this.colLastPrintTime = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvAttendeeList).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvAttendeeList, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 474);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.userActionLabel1);
            this.panel1.Controls.Add(this.lblCreateDate);
            this.panel1.Controls.Add(this.lblTaskName);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(30, 0);
            this.panel1.Margin = new Padding(30, 0, 30, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 120);
            this.panel1.TabIndex = 0;
            // 
            // userActionLabel1
            // 
            this.userActionLabel1.ActionBehavior = null;
            this.userActionLabel1.ActionDataType = null;
            this.userActionLabel1.ActionDescription = null;
            this.userActionLabel1.ActionName = null;
            this.userActionLabel1.AutoSize = true;
            this.userActionLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            this.userActionLabel1.ForeColor = System.Drawing.Color.Black;
            this.userActionLabel1.IsOnlineOperation = false;
            this.userActionLabel1.Location = new System.Drawing.Point(3, 74);
            this.userActionLabel1.Name = "userActionLabel1";
            this.userActionLabel1.Size = new System.Drawing.Size(93, 19);
            this.userActionLabel1.TabIndex = 19;
            this.userActionLabel1.Text = "人员打印信息";
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.ActionBehavior = null;
            this.lblCreateDate.ActionDataType = null;
            this.lblCreateDate.ActionDescription = null;
            this.lblCreateDate.ActionName = null;
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            this.lblCreateDate.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.lblCreateDate.IsOnlineOperation = false;
            this.lblCreateDate.Location = new System.Drawing.Point(3, 35);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(79, 20);
            this.lblCreateDate.TabIndex = 18;
            this.lblCreateDate.Text = "创建时间：";
            // 
            // lblTaskName
            // 
            this.lblTaskName.ActionBehavior = null;
            this.lblTaskName.ActionDataType = null;
            this.lblTaskName.ActionDescription = null;
            this.lblTaskName.ActionName = null;
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            this.lblTaskName.IsOnlineOperation = false;
            this.lblTaskName.Location = new System.Drawing.Point(3, 5);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(79, 19);
            this.lblTaskName.TabIndex = 17;
            this.lblTaskName.Text = "任务名称：";
            // 
            // dgvAttendeeList
            // 
            this.dgvAttendeeList.AllowUserToAddRows = false;
            this.dgvAttendeeList.AllowUserToDeleteRows = false;
            this.dgvAttendeeList.AllowUserToResizeColumns = false;
            this.dgvAttendeeList.AllowUserToResizeRows = false;
            this.dgvAttendeeList.BackgroundColor = System.Drawing.Color.White;
            this.dgvAttendeeList.BorderStyle = BorderStyle.None;
            this.dgvAttendeeList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvAttendeeList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.White;
            headerCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            headerCellStyle.SelectionBackColor = System.Drawing.Color.White;
            headerCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvAttendeeList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvAttendeeList.ColumnHeadersHeight = 44;
            this.dgvAttendeeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAttendeeList.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colName, this.colPrintStatus, this.colAttendeeType, this.colMobile, this.colPrintCount,
                this.colLastPrintTime
            });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvAttendeeList.DefaultCellStyle = defaultCellStyle;
            this.dgvAttendeeList.Dock = DockStyle.Fill;
            this.dgvAttendeeList.EnableAutoScaleWidth = true;
            this.dgvAttendeeList.EnableHeadersVisualStyles = false;
            this.dgvAttendeeList.GridColor = System.Drawing.Color.FromArgb(236, 235, 240);
            this.dgvAttendeeList.IsSelectedAllPage = false;
            this.dgvAttendeeList.Location = new System.Drawing.Point(30, 120);
            this.dgvAttendeeList.Margin = new Padding(30, 0, 30, 0);
            this.dgvAttendeeList.MultiSelect = false;
            this.dgvAttendeeList.Name = "dgvAttendeeList";
            this.dgvAttendeeList.ReadOnly = true;
            this.dgvAttendeeList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            rowHeaderCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            rowHeaderCellStyle.ForeColor = System.Drawing.Color.Black;
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvAttendeeList.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dgvAttendeeList.RowHeadersVisible = false;
            this.dgvAttendeeList.RowHeadersWidth = 50;
            this.dgvAttendeeList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAttendeeList.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvAttendeeList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            this.dgvAttendeeList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgvAttendeeList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAttendeeList.RowTemplate.Height = 44;
            this.dgvAttendeeList.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvAttendeeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttendeeList.ShowFirstRowTopHorizontalGrid = true;
            this.dgvAttendeeList.Size = new System.Drawing.Size(740, 294);
            this.dgvAttendeeList.TabIndex = 17;
            // 
            // colName
            // 
            nameCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)134);
            this.colName.DefaultCellStyle = nameCellStyle;
            this.colName.HeaderText = "参会人姓名";
            this.colName.MinimumWidth = 120;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 120;
            // 
            // colPrintStatus
            // 
            printStatusCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colPrintStatus.DefaultCellStyle = printStatusCellStyle;
            this.colPrintStatus.HeaderText = "打印状态";
            this.colPrintStatus.MinimumWidth = 100;
            this.colPrintStatus.Name = "colPrintStatus";
            this.colPrintStatus.ReadOnly = true;
            this.colPrintStatus.Width = 141;
            // 
            // colAttendeeType
            // 
            attendeeTypeCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colAttendeeType.DefaultCellStyle = attendeeTypeCellStyle;
            this.colAttendeeType.HeaderText = "参会人类别";
            this.colAttendeeType.MinimumWidth = 100;
            this.colAttendeeType.Name = "colAttendeeType";
            this.colAttendeeType.ReadOnly = true;
            this.colAttendeeType.Width = 141;
            // 
            // colMobile
            // 
            mobileCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colMobile.DefaultCellStyle = mobileCellStyle;
            this.colMobile.HeaderText = "手机号";
            this.colMobile.MinimumWidth = 100;
            this.colMobile.Name = "colMobile";
            this.colMobile.ReadOnly = true;
            this.colMobile.Width = 141;
            // 
            // colPrintCount
            // 
            printCountCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colPrintCount.DefaultCellStyle = printCountCellStyle;
            this.colPrintCount.HeaderText = "打印次数";
            this.colPrintCount.MinimumWidth = 100;
            this.colPrintCount.Name = "colPrintCount";
            this.colPrintCount.ReadOnly = true;
            this.colPrintCount.Width = 141;
            // 
            // colLastPrintTime
            // 
            lastPrintTimeCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.colLastPrintTime.DefaultCellStyle = lastPrintTimeCellStyle;
            this.colLastPrintTime.HeaderText = "最新打印时间";
            this.colLastPrintTime.MinimumWidth = 160;
            this.colLastPrintTime.Name = "colLastPrintTime";
            this.colLastPrintTime.ReadOnly = true;
            this.colLastPrintTime.Width = 160;
            // 
            // UcPrintTaskDetailsView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "UcPrintTaskDetailsView";
            this.Size = new System.Drawing.Size(800, 474);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvAttendeeList).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// When _printTask is null, both labels show just their prefixes: the null-conditional
        /// skips CreatedDate and its formatting. The layout then returns to the first page.
        /// </summary>
        private void ShowTaskInfo()
        {
            lblTaskName.Text = $"任务名称：{_printTask?.Name}";
            // The format string puts spaces around each slash and after the hour, and the text is
            // shown exactly as formatted.
            lblCreateDate.Text = $"创建时间：{_printTask?.CreatedDate.ToString("yyyy / MM / dd HH: mm:ss")}";
            // Every DataContext assignment ends here, so replacing the task always drops the user
            // back to page 1. This differs from the print events, which keep the current page.
            PageMoveToFirst();
        }
    }
}
