/*
 * Shows the badge print queue as a coloured bar with status text, icon and action buttons, styled
 * in one of five states: printing, paused, completed, cancelled or no task. When constructed with
 * subscription on, four scheduler events each repaint the bar: three re-read the counts from
 * PrintJobScheduler.Instance through RefreshPrintTaskState, while a batch cancel paints straight
 * from the cancelled task list in its event args. Pause and resume call the scheduler directly and
 * leave the repaint to those events. Cancel-all runs on a BackgroundWorker behind a loading layer,
 * and the close icon only raises Closing for the host to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Presenters.Print.EventArgs;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// 胸卡打印任务状态栏（现场会议签到机使用）
    /// </summary>
    public partial class UcPrintTaskStatusView : UcBase
    {
        /// <summary>
        /// When false, no scheduler events are subscribed and OnLoad skips the initial refresh, so
        /// the bar changes only when a caller invokes the public ShowNoTaskState.
        /// </summary>
        private readonly bool _subscribeStateEvent;
        /// <summary>
        /// Holds the caller's no-task text; ShowNoTaskState overwrites it with the resource text
        /// the first time it is blank, so later calls reuse that value.
        /// </summary>
        private string _noTaskStateTips { get; set; }
        /// <summary>
        /// A single worker is reused for every cancel-all; btnCancel_Click checks IsBusy because
        /// starting a busy BackgroundWorker throws InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _cancelWorker = new BackgroundWorker();
        /// <summary>
        /// Set just before the cancel worker starts and disposed and nulled when it completes, so
        /// it is non-null only while a cancel-all is running.
        /// </summary>
        private LoadingLayer _loadingLayer;
        /// <summary>
        /// Read by every Show*State method, so turning it off hides the view-task link in all
        /// states, not just the first one shown.
        /// </summary>
        private bool _showViewPrintTask = true;//是否显示查看任务

        public UcPrintTaskStatusView(bool showTaskDetail = true,bool subscribeStateEvent = true, string noTaskStateTips = "")
        {
            this._subscribeStateEvent = subscribeStateEvent;
            this._noTaskStateTips = noTaskStateTips;
            this.InitializeComponent();
            if (subscribeStateEvent)
            {
                // Handlers are attached only here; with subscribeStateEvent false the bar does not
                // follow scheduler changes at all.
                this.Subscribe<PrintAttendeeBadgeStartedEventArgs>("PrintAttendeeBadgeStarted", OnPrintAttendeeBadgeStarted);
                this.Subscribe<PrintTaskCompletedEventArgs>("PrintTaskCompleted", OnPrintTaskCompleted);
                this.Subscribe<PrintTaskBatchCancelledEventArgs>("PrintTaskBatchCancelled", OnPrintTaskBatchCancelled);
                this.Subscribe("PrintJobSchedulerStateChanged", OnSchedulerStateChanged);
            }

            // Worker handlers are attached whether or not state events are subscribed, so
            // cancel-all works in both modes.
            this._cancelWorker.DoWork += _cancelWorker_DoWork;
            this._cancelWorker.RunWorkerCompleted += _cancelWorker_RunWorkerCompleted;
            if (!showTaskDetail)
            {
                _showViewPrintTask = false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this._subscribeStateEvent)
            {
                // Paints the state that is current at load time, because subscribed events only
                // report later changes.
                this.RefreshPrintTaskState();
            }
            // These resource texts replace the designer captions.
            this.btnCancel.Text = ResourceVisitor.GetString("PrintBadgeTask_Btn_CancelAll", "");
            this.lblViewPrintTask.Text = ResourceVisitor.GetString("PrintBadgeTask_Btn_ViewDetail", "");
        }

        private void RefreshPrintTaskState()
        {
            // Running tasks take priority over completed ones: with 3 running and 5 completed the
            // bar shows 3 (paused or printing), and completed is shown only when nothing is
            // running.
            var printingTaskCount = PrintJobScheduler.Instance.GetPrintTaskCount(true);
            var completedCount = PrintJobScheduler.Instance.GetCompletedTaskCount();
            if (printingTaskCount > 0)
            {
                if (PrintJobScheduler.Instance.IsPaused)
                {
                    this.ShowPausedState(printingTaskCount);
                }
                else
                {
                    this.ShowPrintingState(printingTaskCount);
                }
            }
            else if (completedCount > 0)
            {
                this.ShowCompletedState(completedCount);
            }
            else
            {
                this.ShowNoTaskState();
            }
        }

        public void ShowNoTaskState()
        {
            // An empty or whitespace constructor argument falls back to the localised prompt to
            // select attendees; a non-blank argument is kept as given.
            _noTaskStateTips = _noTaskStateTips.IsNullOrWhiteSpace() ? ResourceVisitor.GetString("PrintBadge_Tips_NoAttendeeSelected", "请选择需要打印胸卡的参会人") : _noTaskStateTips;

            ///以黄色调为主； 字符串颜色：RGB：255，153，0））
            this.tableLayoutPanel.BackColor = Color.FromArgb(255, 249, 230);
            this.lblStatus.ForeColor = Color.FromArgb(255, 153, 0);
            this.btnPause.Visible = false;
            this.btnCancel.Visible = false;
            this.lblViewPrintTask.Visible = _showViewPrintTask;
            this.lblStatus.Text = _noTaskStateTips;
            this.lblStatus.Image = Resources.icon_warn_yellow_24x24;
        }

        private void ShowPrintingState(int taskCount)
        {
            ///以上一期会议活动配色相符合了（Tips：字符串颜色色值：RGB：75，101，175；任务栏背景色值：RGB：237，242，255））；
            this.tableLayoutPanel.BackColor = Color.FromArgb(237, 242, 255);
            this.lblStatus.ForeColor = Color.FromArgb(75, 101, 175);

            this.btnPause.Visible = true;
            this.btnCancel.Visible = true;
            this.lblViewPrintTask.Visible = _showViewPrintTask;

            this.lblStatus.Text = string.Format(ResourceVisitor.GetString("PrintBadgeTask_Tips_InProgress", "胸卡打印任务 共{0}个，正在进行中…"), taskCount);
            this.lblStatus.Image = Resources.icon_printing_blue;
            // The caption, colours and hover colours are all reset here because ShowPausedState
            // turns this button blue with white text.
            this.btnPause.Text = ResourceVisitor.GetString("PrintBadgeTask_Btn_PauseAll", "全部暂停");
            this.btnPause.BackColor = Color.White;
            // Hover and pressed colours match the background so the flat button does not change
            // colour on hover.
            this.btnPause.FlatAppearance.MouseOverBackColor = this.btnPause.BackColor;
            this.btnPause.FlatAppearance.MouseDownBackColor = this.btnPause.BackColor;
            this.btnPause.ForeColor = Color.Black;
            this.btnClose.Visible = false;
        }

        private void ShowPausedState(int taskCount)
        {
            ///以上一期会议活动配色相符合了
            ///（色值配色建议：任务栏背景色：RGB：247，247，252；Tips：字符串颜色：RGB：97，102，117；按钮背景色：RGB：75，101，175））；
            this.tableLayoutPanel.BackColor = Color.FromArgb(247, 247, 252);
            this.lblStatus.ForeColor = Color.FromArgb(97, 102, 117);

            this.btnPause.Visible = true;
            this.btnCancel.Visible = true;
            this.lblViewPrintTask.Visible = _showViewPrintTask;
            this.lblStatus.Text = string.Format(ResourceVisitor.GetString("PrintBadgeTask_Tips_PauseAll", "胸卡打印任务 共{0}个，已全部暂停"), taskCount);
            this.lblStatus.Image = Resources.icon_print_paused;
            this.btnPause.Text = ResourceVisitor.GetString("PrintBadgeTask_Btn_StartAll", "全部继续");
            ///以上一期会议活动配色相靠近了
            ///（色值配色建议：Tips：字符串颜色：RGB：97，102，117；按钮背景色：RGB：75，101，175））；
            this.btnPause.BackColor = Color.FromArgb(75, 101, 175);
            // Hover and pressed colours follow the blue background so the button keeps one colour
            // while the mouse is over it or pressing it.
            this.btnPause.FlatAppearance.MouseOverBackColor = this.btnPause.BackColor;
            this.btnPause.FlatAppearance.MouseDownBackColor = this.btnPause.BackColor;
            this.btnPause.ForeColor = Color.White;
            this.btnClose.Visible = false;
        }

        /// <summary>
        /// The count comes from GetCompletedTaskCount; the close icon is shown so the finished bar
        /// can be dismissed.
        /// </summary>
        private void ShowCompletedState(int completedCount)
        {
            ///以上一期会议活动配色相符合了（Tips：字符串颜色：RGB：0，132，138；任务栏背景色：RGB：235，248，249））；
            this.tableLayoutPanel.BackColor = Color.FromArgb(235, 248, 249);
            this.lblStatus.ForeColor = Color.FromArgb(0, 132, 138);

            this.btnPause.Visible = false;
            this.btnCancel.Visible = false;
            this.lblViewPrintTask.Visible = _showViewPrintTask;
            this.lblStatus.Text = string.Format(ResourceVisitor.GetString("PrintBadgeTask_Tips_Completed", "胸卡打印任务 共{0}个，已全部完成"), completedCount);
            this.lblStatus.Image = Resources.icon_checkin_status_success;
            this.btnClose.Visible = true;
        }

        private void ShowFailedState()
        {
            ///以上一期会议活动配色相符合了（Tips：字符串颜色：RGB：250，101，35，任务栏背景色：RGB：255，241，236））；
            this.tableLayoutPanel.BackColor = Color.FromArgb(255, 241, 236);
            this.lblStatus.ForeColor = Color.FromArgb(250, 101, 35);

            this.btnPause.Visible = false;
            this.btnCancel.Visible = false;
            this.lblViewPrintTask.Visible = _showViewPrintTask;
            this.lblStatus.Text = ResourceVisitor.GetString("PrintBadgeTask_Tips_PrintFailed", "胸卡打印失败");
            this.lblStatus.Image = Resources.icon_checkin_status_notallow;
            this.btnClose.Visible = true;
        }

        private void ShowCancelState(List<PrintTask> tasks)
        {
            ///以上一期会议活动配色相符合了（Tips：字符串颜色：RGB：127，127，127；任务栏背景色：RGB：249，249，249））；
            this.tableLayoutPanel.BackColor = Color.FromArgb(249, 249, 249);
            this.lblStatus.ForeColor =Color.FromArgb(127, 127, 127);

            this.btnPause.Visible = false;
            this.btnCancel.Visible = false;
            this.lblViewPrintTask.Visible = _showViewPrintTask;
            // The count is the number of tasks in the cancelled batch taken from the event args,
            // not a fresh read from the scheduler.
            this.lblStatus.Text = string.Format(ResourceVisitor.GetString("PrintBadgeTask_Tips_CancelAll", "胸卡打印任务共{0}个，已全部取消"), tasks.Count);
            this.lblStatus.Image = Resources.icon_checkin_status_notallow;
            this.btnClose.Visible = true;
        }

        private void OnSchedulerStateChanged(object sender, EventArgs args)
        {
            // Takes nothing from the args; a state change simply re-reads the counts and the
            // paused flag.
            this.SafeRunMethod(RefreshPrintTaskState);
        }
        private void OnPrintAttendeeBadgeStarted(object sender, PrintAttendeeBadgeStartedEventArgs args)
        {
            this.SafeRunMethod(RefreshPrintTaskState);
        }

        private void OnPrintTaskCompleted(object sender, PrintTaskCompletedEventArgs args)
        {
            this.SafeRunMethod(RefreshPrintTaskState);
        }

        private void OnPrintTaskBatchCancelled(object sender, PrintTaskBatchCancelledEventArgs args)
        {
            // Unlike the other handlers, this one paints from the event payload instead of calling
            // RefreshPrintTaskState.
            this.SafeRunMethod(() => { this.ShowCancelState(args.CancelledTasks); });
        }

        #region 事件定义
        /// <summary>
        /// 打印流程即将关闭时引发，通常dialog打开的话，需要在此以showdialog类型关闭dialog
        /// </summary>
        public event EventHandler Closing;
        #endregion
        #region 界面元素事件
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Ignores clicks while an earlier cancel-all is still running, so the confirmation box
            // does not reappear.
            if (_cancelWorker.IsBusy)
            {
                return;
            }
            if (MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("PrintBadgeTask_Confirm_CancelAll", "确定要取消全部的胸卡打印任务吗？")) == DialogResult.OK)
            {
                // The loading layer is created before the worker starts, so it is already in place
                // while CancelAll runs.
                this._loadingLayer = new LoadingLayer(ResourceVisitor.GetString("PrintBadgeTask_Tips_Canceling", "正在取消打印任务..."), this);
                this._cancelWorker.RunWorkerAsync();
            }
        }

        private void _cancelWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so nothing here touches controls; the result is stored on
            // the event args.
            e.Result = PrintJobScheduler.Instance.CancelAll(true);
        }

        private void _cancelWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only the loading layer is removed here; the bar's text is not changed in this
            // handler and is left to the subscribed events.
            if (this._loadingLayer != null)
            {
                this._loadingLayer.Dispose();
                this._loadingLayer = null;
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // Only the scheduler is toggled here; the button caption and colours change when
            // RefreshPrintTaskState next runs.
            if (PrintJobScheduler.Instance.IsPaused)
            {
                PrintJobScheduler.Instance.Start();
            }
            else
            {
                PrintJobScheduler.Instance.Pause();
            }
        }

        private void lblViewPrintTask_Click(object sender, EventArgs e)
        {
            // Each click builds a new list view and passes it to MainContainer.ShowView.
            var viewer = new UcPrintTaskListView();
            this.MainContainer.ShowView(viewer);
        }
        #endregion

        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            // The status label is resized to fit its text plus 50 pixels for the left-aligned
            // icon; text measuring 261 pixels gives the designer width of 311.
            var len = TextRenderer.MeasureText(this.lblStatus.Text, this.lblStatus.Font);
            this.lblStatus.Width = len.Width + 50;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only raises Closing, which does nothing when no handler is attached; the bar itself
            // is not hidden here.
            Closing?.Invoke(this, e);
        }
    }
}
