/*
 * Hosts an exhibitor list page laid out as a three-row table: a print-task status strip on top, a
 * button bar, and a fill area that holds a SubUcExhibitorListView for exhibition events. The
 * status strip appears whenever the print scheduler reports pending tasks, checked on each
 * badge-print-started event and on RefreshView. It is hidden on load and when the strip itself
 * raises Closing. The add and refresh buttons forward to the sub-view's async operations.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Presenters.Print.EventArgs;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using static Velraren.OnsiteClient.WinformApp.UserControls.Organization.SubUcExhibitorListView;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Organization
{
    public class UcExhibitorList : UcBase, IMenuLinkView
    {
        /// <summary>
        /// Decided once in the constructor from the selected event's industry code; being readonly,
        /// a different event type needs a new instance.
        /// </summary>
        private readonly bool _isExhibition;

        /// <summary>
        /// Created once in the constructor and never replaced. ShowOrHidePrintTaskStatusView
        /// switches its Visible flag together with the height of the row it sits in.
        /// </summary>
        private readonly UcPrintTaskStatusView _statusView;
        /// <summary>
        /// Stays null unless _isExhibition is true, which is why RefreshView reaches it through a
        /// null-conditional.
        /// </summary>
        private readonly SubUcExhibitorListView _subUcExhibitorListView;

        public UcExhibitorList()
        {
            // This must run first, because it creates tableLayoutPanelMain, panelTable and the
            // buttons that the following lines fill and adjust.
            InitializeComponent();
            // Goes into row 0, the row whose height ShowOrHidePrintTaskStatusView switches between
            // 70 and 0.
            _statusView = new UcPrintTaskStatusView(true, true, "")
            {
                Dock = DockStyle.Fill
            };
            tableLayoutPanelMain.Controls.Add(_statusView, 0, 0);
            // Closing is the strip's own dismissal. The handler collapses row 0, and the next
            // badge-print event or RefreshView shows the strip again if the scheduler still counts
            // tasks.
            _statusView.Closing += _statusView_Closing;
            // With no selected event the null-conditional yields null, the comparison is false and
            // no sub-view is created.
            _isExhibition = ClientRuntimes.Settings.SelectedBvent?.IndustryType == Entity.Aggregates.BventAggregate.IndustryType.Exhibition.Code;
            if (_isExhibition)
            {
                // Only the add button's title and the refresh button's position change here. Every
                // other button keeps the settings from InitializeComponent.
                btnAddAttendee.Title = "新增";
                // Shifts the refresh button from x 515 to 601 in the button bar.
                btnRefresh.Location = new Point(601, btnRefresh.Location.Y);
                _subUcExhibitorListView = new SubUcExhibitorListView
                {
                    Dock = DockStyle.Fill
                };
                // Fills panelTable in row 2, the percent-sized row that takes the space left after the two fixed
                // rows.
                panelTable.Controls.Add(_subUcExhibitorListView);
            }

            // The handler ignores the event data and recomputes visibility from the scheduler's
            // current task count.
            EventBusExtensions.Subscribe<PrintAttendeeBadgeStartedEventArgs>(this, "PrintAttendeeBadgeStarted", OnPrintAttendeeBadgeStarted);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Collapses row 0 before base.OnLoad, so Load handlers see the layout without the
            // status strip.
            ShowOrHidePrintTaskStatusView(false);
            base.OnLoad(e);
        }

        private async void btnPrintBadge_Click(object sender, EventArgs e)
        {
        }

        public void RefreshView()
        {
            // The strip shows only for a count above zero, then the sub-view reloads just its
            // current page.
            this.ShowOrHidePrintTaskStatusView(PrintJobScheduler.Instance.GetPrintTaskCount(true) > 0);
            // When no sub-view was created, this line does nothing, so RefreshView then only
            // updates the status strip.
            _subUcExhibitorListView?.RefreshCurrentPage();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit-dispose path, where disposing is true.
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column table with rows of 70 px, 45 px and 100 percent, puts panelButtons
        /// in row 1 and panelTable in row 2, and places the six buttons at fixed x positions in the
        /// bar. Only btnExport is left visible, because each other button has Visible set to false.
        /// Layout stays suspended until the closing ResumeLayout(false) calls, which resume without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanelMain = new BaseControls.AutoDrawBorderTableLayoutPanel();
            panelButtons = new Panel();
            btnAddAttendee = new CheckinPoints.UcButtonEx();
            btnBatchCheckin = new CheckinPoints.UcButtonEx();
            btnExport = new CheckinPoints.UcButtonEx();
            btnRefresh = new CheckinPoints.UcButtonEx();
            btnBindRfid = new CheckinPoints.UcButtonEx();
            btnPrintBadge = new CheckinPoints.UcButtonEx();
            panelTable = new AutoDrawBorderPanel();
            tableLayoutPanelMain.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.BackColor = Color.Transparent;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(panelButtons, 0, 1);
            tableLayoutPanelMain.Controls.Add(panelTable, 0, 2);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelMain.Size = new Size(880, 580);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(btnAddAttendee);
            panelButtons.Controls.Add(btnBatchCheckin);
            panelButtons.Controls.Add(btnExport);
            panelButtons.Controls.Add(btnRefresh);
            panelButtons.Controls.Add(btnBindRfid);
            panelButtons.Controls.Add(btnPrintBadge);
            panelButtons.Dock = DockStyle.Fill;
            panelButtons.Location = new Point(0, 70);
            panelButtons.Margin = new Padding(0);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(880, 45);
            panelButtons.TabIndex = 1;
            // 
            // btnAddAttendee
            // 
            btnAddAttendee.ActionBehavior = null;
            btnAddAttendee.ActionDataType = null;
            btnAddAttendee.ActionDescription = null;
            btnAddAttendee.ActionName = null;
            btnAddAttendee.BackColor = Color.White;
            btnAddAttendee.BorderColor = Color.FromArgb(227, 227, 227);
            btnAddAttendee.Cursor = Cursors.Hand;
            btnAddAttendee.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            btnAddAttendee.ForeColor = Color.Black;
            btnAddAttendee.Icon = Properties.Resources.icon_create;
            btnAddAttendee.IconLocation = new Point(12, 8);
            btnAddAttendee.IconSize = new Size(16, 16);
            btnAddAttendee.IsOnlineOperation = false;
            btnAddAttendee.Location = new Point(388, 13);
            btnAddAttendee.Margin = new Padding(0);
            btnAddAttendee.Name = "btnAddAttendee";
            btnAddAttendee.RightToLeft = RightToLeft.No;
            btnAddAttendee.Size = new Size(115, 30);
            btnAddAttendee.TabIndex = 10;
            btnAddAttendee.Title = "新增参会人";
            btnAddAttendee.TitleLocation = new Point(32, 5);
            btnAddAttendee.Visible = false;
            btnAddAttendee.Click += btnAddAttendee_Click;
            // 
            // btnBatchCheckin
            // 
            btnBatchCheckin.ActionBehavior = null;
            btnBatchCheckin.ActionDataType = null;
            btnBatchCheckin.ActionDescription = null;
            btnBatchCheckin.ActionName = null;
            btnBatchCheckin.BackColor = Color.White;
            btnBatchCheckin.BorderColor = Color.FromArgb(227, 227, 227);
            btnBatchCheckin.Cursor = Cursors.Hand;
            btnBatchCheckin.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            btnBatchCheckin.ForeColor = Color.Black;
            btnBatchCheckin.Icon = Properties.Resources.icon_batch_checkin;
            btnBatchCheckin.IconLocation = new Point(12, 8);
            btnBatchCheckin.IconSize = new Size(16, 16);
            btnBatchCheckin.IsOnlineOperation = false;
            btnBatchCheckin.Location = new Point(275, 13);
            btnBatchCheckin.Margin = new Padding(0);
            btnBatchCheckin.Name = "btnBatchCheckin";
            btnBatchCheckin.RightToLeft = RightToLeft.No;
            btnBatchCheckin.Size = new Size(104, 30);
            btnBatchCheckin.TabIndex = 9;
            btnBatchCheckin.Title = "批量签到";
            btnBatchCheckin.TitleLocation = new Point(32, 5);
            btnBatchCheckin.Visible = false;
            // 
            // btnExport
            // 
            btnExport.ActionBehavior = null;
            btnExport.ActionDataType = null;
            btnExport.ActionDescription = null;
            btnExport.ActionName = null;
            btnExport.BackColor = Color.White;
            btnExport.BorderColor = Color.FromArgb(227, 227, 227);
            btnExport.Cursor = Cursors.Hand;
            btnExport.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnExport.ForeColor = Color.Black;
            btnExport.Icon = Properties.Resources.icon_export_2;
            btnExport.IconLocation = new Point(12, 8);
            btnExport.IconSize = new Size(16, 16);
            btnExport.IsOnlineOperation = true;
            btnExport.Location = new Point(601, 13);
            btnExport.Margin = new Padding(0);
            btnExport.Name = "btnExport";
            btnExport.RightToLeft = RightToLeft.No;
            btnExport.Size = new Size(72, 30);
            btnExport.TabIndex = 8;
            btnExport.Title = "导出";
            btnExport.TitleLocation = new Point(32, 6);
            btnExport.Click += btnExport_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.ActionBehavior = null;
            btnRefresh.ActionDataType = null;
            btnRefresh.ActionDescription = null;
            btnRefresh.ActionName = null;
            btnRefresh.BackColor = Color.White;
            btnRefresh.BorderColor = Color.FromArgb(227, 227, 227);
            btnRefresh.Cursor = Cursors.Hand;
            btnRefresh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnRefresh.ForeColor = Color.Black;
            btnRefresh.Icon = Properties.Resources.icon_refresh;
            btnRefresh.IconLocation = new Point(12, 8);
            btnRefresh.IconSize = new Size(16, 16);
            btnRefresh.IsOnlineOperation = true;
            btnRefresh.Location = new Point(515, 13);
            btnRefresh.Margin = new Padding(0);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.RightToLeft = RightToLeft.No;
            btnRefresh.Size = new Size(72, 30);
            btnRefresh.TabIndex = 7;
            btnRefresh.Title = "刷新";
            btnRefresh.TitleLocation = new Point(32, 6);
            btnRefresh.Visible = false;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // btnBindRfid
            // 
            btnBindRfid.ActionBehavior = null;
            btnBindRfid.ActionDataType = null;
            btnBindRfid.ActionDescription = null;
            btnBindRfid.ActionName = null;
            btnBindRfid.BackColor = Color.White;
            btnBindRfid.BorderColor = Color.FromArgb(227, 227, 227);
            btnBindRfid.Cursor = Cursors.Hand;
            btnBindRfid.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            btnBindRfid.ForeColor = Color.Black;
            btnBindRfid.Icon = Properties.Resources.icon_bind_rfid_min;
            btnBindRfid.IconLocation = new Point(12, 8);
            btnBindRfid.IconSize = new Size(14, 14);
            btnBindRfid.IsOnlineOperation = false;
            btnBindRfid.Location = new Point(146, 13);
            btnBindRfid.Margin = new Padding(0);
            btnBindRfid.Name = "btnBindRfid";
            btnBindRfid.RightToLeft = RightToLeft.No;
            btnBindRfid.Size = new Size(118, 30);
            btnBindRfid.TabIndex = 1;
            btnBindRfid.Title = "匹配RFID卡";
            btnBindRfid.TitleLocation = new Point(32, 5);
            btnBindRfid.Visible = false;
            // 
            // btnPrintBadge
            // 
            btnPrintBadge.ActionBehavior = null;
            btnPrintBadge.ActionDataType = null;
            btnPrintBadge.ActionDescription = null;
            btnPrintBadge.ActionName = null;
            btnPrintBadge.BackColor = Color.White;
            btnPrintBadge.BorderColor = Color.FromArgb(227, 227, 227);
            btnPrintBadge.Cursor = Cursors.Hand;
            btnPrintBadge.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            btnPrintBadge.ForeColor = Color.Black;
            btnPrintBadge.Icon = Properties.Resources.icon_print_blue;
            btnPrintBadge.IconLocation = new Point(12, 8);
            btnPrintBadge.IconSize = new Size(16, 16);
            btnPrintBadge.IsOnlineOperation = false;
            btnPrintBadge.Location = new Point(30, 13);
            btnPrintBadge.Margin = new Padding(0);
            btnPrintBadge.Name = "btnPrintBadge";
            btnPrintBadge.RightToLeft = RightToLeft.No;
            btnPrintBadge.Size = new Size(104, 30);
            btnPrintBadge.TabIndex = 0;
            btnPrintBadge.Title = "打印胸卡";
            btnPrintBadge.TitleLocation = new Point(32, 5);
            btnPrintBadge.Visible = false;
            btnPrintBadge.Click += btnPrintBadge_Click;
            // 
            // panelTable
            // 
            panelTable.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            panelTable.BorderColor = Color.FromArgb(227, 227, 227);
            panelTable.Dock = DockStyle.Fill;
            panelTable.Location = new Point(0, 115);
            panelTable.Margin = new Padding(0);
            panelTable.Name = "panelTable";
            panelTable.Size = new Size(880, 465);
            panelTable.TabIndex = 3;
            panelTable.ViewImage = null;
            panelTable.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // UcExhibitorList
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.FromArgb(252, 252, 252);
            Controls.Add(tableLayoutPanelMain);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            ForeColor = Color.Black;
            Margin = new Padding(0);
            Name = "UcExhibitorList";
            Size = new Size(880, 580);
            tableLayoutPanelMain.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region 事件处理

        private void _statusView_Closing(object sender, EventArgs e)
        {
            // Visibility is forced off here without asking the scheduler, so the strip stays
            // hidden even while tasks remain, until another check shows it.
            this.SafeRunMethod(() =>
            {
                this.ShowOrHidePrintTaskStatusView(false);
            });
        }

        /// <summary>
        /// A height of 0 collapses row 0, moving the button bar to the top. Visibility is also
        /// toggled so the hidden strip takes no input.
        /// </summary>
        public void ShowOrHidePrintTaskStatusView(bool show)
        {

            if (show)
            {
                // 70 matches the absolute height the designer gives row 0, so showing the strip
                // restores the original layout.
                tableLayoutPanelMain.RowStyles[0].Height = 70;
                _statusView.Visible = true;
            }
            else
            {
                tableLayoutPanelMain.RowStyles[0].Height = 0;
                _statusView.Visible = false;
            }
        }

        /// <summary>
        /// Passes true to GetPrintTaskCount, as RefreshView does, so both paths use the same
        /// above-zero rule.
        /// </summary>
        private void OnPrintAttendeeBadgeStarted(Object sender, PrintAttendeeBadgeStartedEventArgs e)
        {
            this.SafeRunMethod(() =>  this.ShowOrHidePrintTaskStatusView(PrintJobScheduler.Instance.GetPrintTaskCount(true) > 0));
        }
        #endregion

        private async void btnAddAttendee_Click(object sender, EventArgs e)
        {
            // Awaits the sub-view's add operation. The sub-view exists only when the constructor
            // found an exhibition event.
            await _subUcExhibitorListView.AddExhibitionAttendeeAsync();
        }
        /// <summary>
        /// Waits 500 ms before refreshing. The loading layer is disposed when the synchronous
        /// RefreshView call returns.
        /// </summary>
        private void View_CreateAttendeeSuccessed(object sender, EventArgs e)
        {
            CommonHelper.SetTimeout(500, () =>
            {
                this.SafeRunMethod(() =>
                {
                    // The layer covers this control while RefreshView updates the strip and
                    // reloads the current page.
                    using (new LoadingLayer("正在刷新参会人...", this, false))
                    {
                        this.RefreshView();
                    }
                });
            });
        }

        #region 成员变量

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The height of RowStyles[0] is the value ShowOrHidePrintTaskStatusView switches, so the
        /// row order must stay status strip, buttons, list.
        /// </summary>
        private BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelButtons;
        private CheckinPoints.UcButtonEx btnPrintBadge;
        private CheckinPoints.UcButtonEx btnBindRfid;
        private CheckinPoints.UcButtonEx btnRefresh;
        private CheckinPoints.UcButtonEx btnExport;
        private AutoDrawBorderPanel panelTable;
        private CheckinPoints.UcButtonEx btnBatchCheckin;
        private CheckinPoints.UcButtonEx btnAddAttendee;

        #endregion

        /// <summary>
        /// Unlike RefreshView, which reloads only the current page, this asks the sub-view for a
        /// full refresh.
        /// </summary>
        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            await _subUcExhibitorListView.FullRefreshAsync();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
        }
    }
}
