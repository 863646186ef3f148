/*
 * Pairs a card code typed in by a keyboard-style scanner with the attendee in DataContext. A focus
 * timer keeps the tiny input box focused. Each text change copies the uppercased code to a label,
 * and at exactly 16 characters the presenter is asked to bind it, using this view's dialogs for
 * its prompts. On success a 200 ms timer closes the form with OK; the close button closes it with
 * Cancel.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmBindRfidCode : FrmBase, IBindSingleAttendeeRfidView
    {
        private readonly BindAttendeeRfidCodePersenter _persenter;

        public Attendee DataContext { get; set; }
        //RFID输入框的值
        public string RfidCode
        {
            // Always uppercased, so a code typed in lower case is read and stored in upper case.
            get => tbInput.Text.ToUpper();
            set => tbInput.Text = value;
        }


        public bool ShowAttendeeHasRfidCodeWarning()
        {
            // Returns true only when the user presses OK to re-pair; any other result keeps the
            // current card.
            using (var frm = new FrmQuestionMessageBox
            {
                Message = ResourceVisitor.GetString("MathRfid_Tips_ReMath", "当前人员已匹配过RFID卡，是否要重新匹配？"),
                Descrption = ResourceVisitor.GetString("MathRfid_Tips_ReMath_Remark", "重新匹配后，人员已匹配的RFID卡将作废，人员需使用最新匹配的RFID卡进行签到。"),
                OkButtonText = ResourceVisitor.GetString("MathRfid_Btn_ReMath", "重新匹配")
            })
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        public void ShowRfidHasMatchAnother(Attendee attendee)
        {
            using (FrmWarnMessageBox frm = new FrmWarnMessageBox())
            {
                frm.Message = string.Format(ResourceVisitor.GetString("BathMatchRfidView_Tips_AlreadyMatched", ""), attendee.FullName);
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    tbInput.Focus();
                }
            }
        }

        public FrmBindRfidCode()
        {
            InitializeComponent();
            _persenter = new BindAttendeeRfidCodePersenter(this);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stays true in this code, so binding starts from TextChanged at 16 characters and
        /// TbInput_KeyPress returns at once.
        /// </summary>
        private bool checkRfid = true;

        #region Rfid输入监控事件
        private async void TbInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (checkRfid)
                return;
            if (RfidCode.IsNullOrWhiteSpace())
                return;
            if (e.KeyChar == '\r')
            {
                await BindRfidCode();
            }
        }

        private async void tbInput_TextChanged(object sender, EventArgs e)
        {
            lblRfid.Text = tbInput.Text.ToUpper();
            if (checkRfid)
            {
                // An over-long entry is cleared whole; clearing raises TextChanged again with
                // length 0, which passes both checks and does nothing.
                if (RfidCode.Length > 16)
                {
                    MessageBoxEx.ShowWarning("RFID长度不能超过16位", "");
                    tbInput.Text = "";
                    return;
                }
                if (RfidCode.Length == 16)
                {
                    try
                    {
                        // Disabled while the bind is awaited, so further scanner keystrokes can't
                        // start a second bind; finally re-enables it even if binding throws.
                        tbInput.Enabled = false;
                        await BindRfidCode();
                    }
                    finally
                    {
                        tbInput.Enabled = true;
                    }
                }
            }
        }
        #endregion

        #region 绑定 Rfid
        private async Task BindRfidCode()
        {
            var result = await _persenter.BindRfidCode(false);
            // On success the success panel replaces the wait panel, refocusing stops and
            // auto-close starts; DataContext, which the caller must set first, then gets the
            // uppercased code.
            if (result)
            {
                panelWait.Visible = false;
                panelSuccess.Visible = true;
                tbInput.Visible = false;
                timerFocus.Enabled = false;
                timerAutoClose.Enabled = true;
                //设置数据环境
                DataContext.RfidCode = RfidCode;
            }
        }
        #endregion

        /// <summary>
        /// Ticks at the Timer default of 100 ms, pulling focus back so scanner keystrokes land in
        /// the one-pixel-wide box.
        /// </summary>
        private void TimerFocus_Tick(object sender, EventArgs e)
        {
            if (!tbInput.Focused)
            {
                tbInput.Focus();
            }
        }

        private void FrmBindRfidCode_Load(object sender, EventArgs e)
        {
            //设置Rfidcode框输入焦点
            tbInput.Focus();
            //设置框不处理输入法
            tbInput.ImeMode = ImeMode.Disable;
            lblLeft.Text = ResourceVisitor.GetString("MathRfidView_Tips_Title", "请将空白 RFID卡 放置在扫描设备上");
            lblResult.Text = ResourceVisitor.GetString("MathRfidView_Tips_Success", "匹配成功");
        }

        private void TimerAutoClose_Tick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, so the first tick ends the dialog with
            // OK.
            DialogResult = DialogResult.OK;
        }
    }
}
