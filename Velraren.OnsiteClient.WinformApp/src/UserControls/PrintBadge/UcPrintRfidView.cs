/*
 * Turns an RFID scan, typed into a one-pixel-wide text box and ended by Enter, into a sticker
 * print request that the presenter carries out. timerFocus keeps pulling focus back to that box so
 * scans land there. timerReset returns the screen to its waiting state 1500 ms after
 * PrintSuccessed becomes true. PrePrintRfid decides what a scan leads to: an unknown card resets
 * the view, while a known attendee is printed for in automatic mode, after confirmation if a badge
 * already exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;

namespace  Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class UcPrintRfidView : UcBase, IPrintRfidWorkerView
    {
        /// <summary>
        /// Built once in the constructor with this view, and used by every scan, lookup and reset.
        /// </summary>
        readonly PrintRfidWorkerPersenter _persenter;
        private bool _printSuccessed;

        /// <summary>
        /// Both arguments default to empty; RfidCode is kept uppercased inside tbInput rather than
        /// in a field.
        /// </summary>
        public UcPrintRfidView(string attendeeId = "",string rfidCode="")
        {
            InitializeComponent();
            this.AttendeeId = attendeeId;
            RfidCode = rfidCode;

            // The presenter is created after InitializeComponent and after AttendeeId and RfidCode
            // are set, so InitView already sees the controls and these values.
            _persenter = new PrintRfidWorkerPersenter(this);
            _persenter.InitView();

            tbInput.LostFocus +=TbInput_LostFocus;
            // MouseDown stops the focus timer so that clicking a radio button is not undone by
            // focus jumping back to tbInput; MouseLeave and CheckedChanged start it again.
            radioPrintTypeAuto.MouseDown += StopInputFocusTimer;
            radioPrintTypeStatic.MouseDown += StopInputFocusTimer;

            radioPrintTypeStatic.MouseLeave += StartInputFocusTimer;
            radioPrintTypeAuto.MouseLeave += StartInputFocusTimer;

            this.radioPrintTypeAuto.CheckedChanged += StartInputFocusTimer;
            
        }

        private void TbInput_LostFocus(object sender, EventArgs e)
        {
            if (!timerFocus.Enabled)
            {
                timerFocus.Enabled = true;
            }
        }

        /// <summary>
        /// 点击其他位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StartInputFocusTimer(object sender, EventArgs e)
        {
            if (!timerFocus.Enabled)
            {
                timerFocus.Enabled = true;
            }
        }

        /// <summary>
        /// 点击打印方式选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StopInputFocusTimer(object sender,MouseEventArgs e)
        {
            if (timerFocus.Enabled)
            {
                timerFocus.Enabled = false;
            }
        }
        /// <summary>
        /// InputBox获取焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TimerFocus_Tick(object sender, EventArgs e)
        {
            // Focused is checked first; Focus() returns true once focus is obtained, and only then
            // does the timer stop, so it retries on every tick until it succeeds.
            if (!tbInput.Focused&&tbInput.Focus())
            {
                Console.WriteLine("Focused...");
                this.timerFocus.Enabled = false;
            }
        }

        public string RfidCode
        {
            get
            {
                // Reads always come back uppercase, so "ab12" in the box is returned as "AB12".
                return tbInput.Text.ToUpper();
            }
            set
            {
                // Null is stored as an empty string.
                tbInput.Text = (value ?? "").ToUpper();
            }
        }
        public bool IsAutoPrint
        {
            get { return this.radioPrintTypeAuto.Checked; }
            set { this.radioPrintTypeAuto.Checked = value; }
        }

        public bool HasBadge { get; set; }

        public bool HasBindRfid { get; set; }

        public string AttendeeId { get; set; }
        public Attendee DataContext { get; set; }
        /// <summary>
        /// True shows the success panel, hides the tips panel and starts timerReset; false does the
        /// reverse, stops timerReset and re-enables input.
        /// </summary>
        public bool PrintSuccessed
        {
            get { return _printSuccessed; }
            set
            {
                _printSuccessed = value;
                this.pnl_printSuccess.Visible = _printSuccessed;
                this.pnl_tips.Visible = !_printSuccessed;

                this.timerReset.Enabled = _printSuccessed;
                if (!_printSuccessed)
                {
                    tbInput.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 选择打印贴纸模板
        /// </summary>
        /// <returns>选中的模板Id，取消时为空</returns>
        public string SelectPrintBadgeTemplate(Attendee attendee, IList<BadgeTemplate> templates)
        {
            string templateId = "";
            // Returns an empty string for any dialog result other than OK.
            using (var frmTemplates = new FrmSelectBadgeTemplate(false, false))
            {
                if (frmTemplates.ShowDialog() != DialogResult.OK)
                {
                    return "";
                }

                templateId = frmTemplates.SelectedTemplateId;
            }

            return templateId;
        }

        private async void TbInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter that ends a scan; a blank or whitespace-only box is ignored.
            if (e.KeyChar == '\r' && !string.IsNullOrWhiteSpace(tbInput.Text))
            {
                // Input is disabled while printing so a second scan cannot start another print;
                // the code is captured trimmed and uppercased before the box is cleared.
                tbInput.Enabled = false;
                var rfidCode = tbInput.Text.Trim().ToUpper();
                tbInput.Text = "";

                await _persenter.PrintRfidStickerAsync(rfidCode);
                // No ConfigureAwait(false) here, so this resumes on the UI thread where touching
                // tbInput is allowed.
                tbInput.Enabled = true;
            }
        }

       public bool ShowRfidNotBindAttendeeView()
        {
            MessageBoxEx.ShowWarning("当前RFID卡片无匹配的参会人","");
            // Always false, so PrePrintRfid skips ShowBindRfidToAttendeeView and goes straight to
            // ResetView.
            return false;
        }

        /// <summary>
        /// 当前参会人已打印
        /// </summary>
        /// <returns>true:继续打印    false:取消打印</returns>
        public bool ShowAttendeeHasBadgeView()
        {
            // Only OK counts as consent; Cancel or closing the dialog returns false.
            using (var frm = new FrmQuestionMessageBox
            {
                Message = "选择的人员已打印过贴纸，您确定要重新打印贴纸？",
                Descrption = "如果之前的贴纸中包含二维码信息，此二维码将无法继续使用",
                OkButtonText = "确定",
                CancelButtonText = "取消"
            })
            {
                var result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 刷新参会人已关联RFID
        /// </summary>
        public async void PrePrintRfid()
        {
            // The card lookup runs only when no attendee is already set on the view.
            if (DataContext is null)
            {
                var attendee = await _persenter.GetAttendeeByRfidCodeAsync(RfidCode);
                if (attendee == null)
                {
                    var dialogResult = ShowRfidNotBindAttendeeView();
                    if (dialogResult)
                    {
                        ShowBindRfidToAttendeeView(RfidCode);
                    }

                    //重置界面
                    _persenter.ResetView();
                    return;
                }
            }


            if (DataContext != null && radioPrintTypeAuto.Checked)
            {
                // When HasBadge is false, the || short-circuits and no confirmation dialog is
                // shown.
                if (!HasBadge || ShowAttendeeHasBadgeView())
                {
                    // ConfigureAwait(false) is harmless here because nothing in this method runs
                    // after the await.
                    await _persenter.DoPrintSticker(DataContext).ConfigureAwait(false);
                }
                else
                {
                    //重置界面
                    _persenter.ResetView();
                }
            }
        }

        public void ShowBindRfidToAttendeeView(string rfidCode)
        {
            // Shows the attendee list for this code, then disposes this control.
            MainContainer.ShowView(new UcPrintRfidAttendeeList(rfidCode));
            this.Dispose();
        }

        /// <summary>
        /// 弹出打印人员信息界面
        /// </summary>
        public bool ShowPrintingView(Attendee attendee, BadgeTemplate badgeTemplate, string rfidCode)
        {
            using (var frmDeliveryBadgePrintProcess = new FrmPrintRfidProcess(attendee, badgeTemplate, rfidCode))
            {
                // True only when the progress dialog closes with OK.
                return frmDeliveryBadgePrintProcess.ShowDialog() == DialogResult.OK;
            }
        }

        FrmPrintRfidProcess _frmPrintingProgressView;

        private void timerClosePrintingView_Tick(object sender, EventArgs e)
        {
            // The timer switches itself off first, so each enabling closes the progress form at
            // most once.
            this.timerClosePrintingView.Enabled = false;

            if (this._frmPrintingProgressView != null)
            {
                _frmPrintingProgressView.Close();
                _frmPrintingProgressView = null;
            }
        }

        /// <summary>
        /// Fires every 1500 ms while timerReset is on; it asks the presenter to reset and reopens
        /// input for the next card.
        /// </summary>
        private void TimerReset_Tick(object sender, EventArgs e)
        {
            this._persenter.ResetView();
            this.tbInput.Enabled = true;
        }
    }
}
