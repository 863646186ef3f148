/*
 * Builds the print-badge page as rows of the designer's table. Row 0 holds a print-task status
 * panel, row 1 the print button, and row 2 one attendee view, chosen once from the selected
 * event's industry type. The print button forwards to that view's BatchPrintBadgeAsync. Closing
 * the status panel, and loading the control, both put the panel back into its no-task state.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    using Velraren.OnsiteClient.AppInfrastructure;
    using Velraren.OnsiteClient.AppInfrastructure.Extensions;
    using Velraren.OnsiteClient.Entity.Aggregates;
    using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
    using System;
    using System.Windows.Forms;

    public partial class UcPrintAttendeeList : UcAttendeeListView
    {
        /// <summary>
        /// Set once in the constructor. It decides both which attendee view is created and which
        /// one btnPrint_Click uses, so the two always agree.
        /// </summary>
        private readonly bool _isExhibition;

        private readonly UcPrintTaskStatusView _statusView;
        private readonly SubUcAttendeeView _attendeeView;
        /// <summary>
        /// Only one of _attendeeView and _attendeeListView is ever assigned, depending on
        /// _isExhibition; the other stays null.
        /// </summary>
        private readonly SubUcAttendeeListView _attendeeListView;            

        #region Constructor
        public UcPrintAttendeeList()
        {
            InitializeComponent();

            // 任务状态窗口
            _statusView = new UcPrintTaskStatusView(false, true, "");
            _statusView.Dock = DockStyle.Fill;
            // Row 0 is the 70-pixel row the designer leaves empty, above the button row at index
            // 1.
            tableLayoutPanelMain.Controls.Add(_statusView, 0, 0);
            _statusView.Closing += _statusView_Closing;
            
            // With no selected event the null-conditional gives null, the comparison is false, and
            // the plain attendee list is used.
            _isExhibition = ClientRuntimes.Settings.SelectedBvent?.IndustryType == Entity.Aggregates.BventAggregate.IndustryType.Exhibition.Code;
            if (_isExhibition)
            {
                _attendeeView = new SubUcAttendeeView();
                _attendeeView.Dock = DockStyle.Fill;
                _attendeeView.Margin = new Padding(30, 0, 30, 0);
                this.tableLayoutPanelMain.Controls.Add(_attendeeView, 0, 2);
            }
            else
            {                    
                _attendeeListView = new SubUcAttendeeListView(false);
                _attendeeListView.Dock = DockStyle.Fill;
                this.tableLayoutPanelMain.Controls.Add(_attendeeListView, 0, 2);
            }

            Title = "打印胸卡";
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// 关闭打印任务状态窗口
        /// </summary>
        private void _statusView_Closing(object sender, EventArgs e)
        {
            this.SafeRunMethod(() =>
            {
                _statusView.ShowNoTaskState();
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The status panel is reset on every load, not only when it raises Closing.
            _statusView.ShowNoTaskState();
        }

        private async void btnPrint_Click(object sender, EventArgs e)
        {
            if (_isExhibition)
            {
                await _attendeeView.BatchPrintBadgeAsync();
            }
            else
            {
                // This branch reads the same _isExhibition flag as the constructor, so the view
                // awaited here is always the one that was created.
                await _attendeeListView.BatchPrintBadgeAsync();
            }
        }

        #endregion
    }
}
