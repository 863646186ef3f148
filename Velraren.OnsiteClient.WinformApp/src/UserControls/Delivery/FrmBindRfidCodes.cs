/*
 * Walks staff through pairing a card with each attendee of a list, in order. The list passed to
 * the constructor sets the progress bar's maximum, the position and the attendee shown. Each card
 * code that arrives in a hidden text box goes to the presenter, and only a successful result
 * advances the position. The position is the shared state: its setter updates the bar, the status
 * label and the current attendee, so every move must go through CurrentIndex. Reaching the end of
 * the list closes the dialog with OK, while the close button asks first and closes with Cancel.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
    using Velraren.OnsiteClient.Infrastructure.Extensions;
    using Velraren.OnsiteClient.Presenters;
    using Velraren.OnsiteClient.Presenters.ExternalDevice;
    using Velraren.OnsiteClient.Views;
    using Velraren.OnsiteClient.AppInfrastructure.Resource;
    using Velraren.OnsiteClient.WinformApp.Properties;
    using Velraren.OnsiteClient.BaseControls;
    /// <summary>
    /// The frm bind rfid code.
    /// </summary>
    public class FrmBindRfidCodes : FrmBase, IBindListAttendeeRfidView
    {
        private readonly BindListAttendeeRfidCodePersenter _persenter;
        /// <summary>
        /// Set once on load from the external device config. When true, a code is submitted as soon
        /// as the text reaches 16 characters; when false, it is submitted on Enter.
        /// </summary>
        private bool checkRfid;
        private string _strPgbStatus;

        /// <summary>
        /// Position of the attendee waiting for a card, which also counts the attendees paired so
        /// far; it equals the list's count once all are done.
        /// </summary>
        private int _currentIndex;

        private int _totalCount;

        private Attendee _currentAttendee;
        private IList<Attendee> _entites;

        private IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmBindRfidCodes"/> class.
        /// </summary>
        public FrmBindRfidCodes(IList<Attendee> attendees)
        {
            this.InitializeComponent();
            // Setting Entites here already sets the bar range, the status text and the first
            // attendee. With a null or empty list none of that runs, so TotalCount and
            // CurrentIndex stay 0 and the labels keep their designer text.
            this.Entites = attendees;
            this._persenter = new BindListAttendeeRfidCodePersenter(this);
            this.lblTitle.Text = ResourceVisitor.GetString("BathMathRfidView_Title");
            this.lblRight.Text = ResourceVisitor.GetString("BathMathRfidView_Tips");
            this.lblFullNameTitle.Text = ResourceVisitor.GetString("BathMatchRfidView_Tips_AttendeeName");
        }

        /// <summary>
        /// 获取卡号。
        /// </summary>
        public string RfidCode
        {
            get
            {
                // The code is read upper-cased whatever case was typed or scanned, while the
                // setter stores text unchanged.
                return this.tbInput.Text.ToUpper();
            }

            set
            {
                this.tbInput.Text = value;
            }
        }


        /// <summary>
        /// The string pgb status.
        /// </summary>
        public string StrPgbStatus
        {
            get
            {
                return this._strPgbStatus;
            }

            set
            {
                this._strPgbStatus = value;
                // The label shows a localized prefix, a full-width colon and the value, so the
                // stored field keeps only the count text, such as " 2 / 5".
                this.lblStrPgbStatus.Text = ResourceVisitor.GetString("BathMathRfidView_Tips_CurrentlyMatched") + "：" + this._strPgbStatus;
            }
        }

        /// <summary>
        /// The current index.
        /// </summary>
        public int CurrentIndex
        {
            get
            {
                return this._currentIndex;
            }

            set
            {
                this._currentIndex = value;

                // The bar is only written inside its range, since ProgressBar.Value throws outside
                // Minimum to Maximum. With 3 attendees, index 3 equals Maximum 3 and fills the
                // bar.
                if (this._currentIndex <= this.pgbRfid.Maximum && this._currentIndex >= this.pgbRfid.Minimum)
                {
                    this.pgbRfid.Value = this._currentIndex;
                }

                this.StrPgbStatus = string.Format(" {0} / {1}", this._currentIndex, this.TotalCount);

                // Past the last attendee nothing waits for a card, so the name is cleared. For
                // example, 3 attendees at index 3 show " 3 / 3" and an empty name.
                if (this._currentIndex >= this.Entites.Count)
                {
                    this.CurrentAttendee = null;
                    return;
                }

                this.CurrentAttendee = this.Entites.ElementAtOrDefault(this._currentIndex);
            }
        }

        /// <summary>
        /// The total count.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return this._totalCount;
            }

            set
            {
                // This must run before the index is set so that the range check in CurrentIndex
                // uses the list's size.
                this._totalCount = value;
                this.pgbRfid.Maximum = this._totalCount;
            }
        }

        /// <summary>
        /// The current attendee.
        /// </summary>
        public Attendee CurrentAttendee
        {
            get
            {
                return this._currentAttendee;
            }

            set
            {
                this._currentAttendee = value;

                if (this._currentAttendee != null)
                {
                    lblFullName.Text = this._currentAttendee.FullName;
                }
                else
                {
                    lblFullName.Text = "";
                }
            }
        }

        public IList<Attendee> Entites
        {
            get
            {
               return this._entites;
            }

            set
            {
                this._entites = value;

                if (this._entites != null && this._entites.Any())
                {
                    // TotalCount is set first so the bar's Maximum is in place before CurrentIndex
                    // writes its Value.
                    this.TotalCount = this._entites.Count;
                    this.CurrentIndex = 0;
                }
            }
        }

        public bool ShowAttendeeHasRfidCodeWarning()
        {
            using var question = new FrmQuestionMessageBox
            {
                Message = ResourceVisitor.GetString("MathRfid_Tips_ReMath", "当前人员已匹配过RFID卡，是否要重新匹配？"),
                Descrption = ResourceVisitor.GetString("MathRfid_Tips_ReMath_Remark", "重新匹配后，人员已匹配的RFID卡将作废，人员需使用最新匹配的RFID卡进行签到。"),
                OkButtonText = ResourceVisitor.GetString("MathRfid_Btn_ReMath", "重新匹配")
            };
            // Only OK counts as consent; closing the box any other way returns false.
            return question.ShowDialog() == DialogResult.OK;
        }

        public void ShowRfidHasMatchAnother(Attendee attendee)
        {
            // The localized format receives the other attendee's full name as its argument.
            using var warning = new FrmWarnMessageBox
            {
                Message = string.Format(ResourceVisitor.GetString("BathMatchRfidView_Tips_AlreadyMatched"), attendee.FullName)
            };
            warning.ShowDialog();
        }

        /// <summary>
        ///关闭窗口
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            using var question = new FrmQuestionMessageBox
            {
                Message = ResourceVisitor.GetString("BathMathRfidView_Tips_StopMatching"),
                Descrption = ResourceVisitor.GetString("BathMathRfidView_Tips_CurrentlyMatched") + "：" + this.StrPgbStatus,
                OkButtonText = ResourceVisitor.GetString("BtnOk", "确定")
            };
            // The form has no control box, so this button is how staff stop early. Setting
            // DialogResult closes the modal form with Cancel.
            if (question.ShowDialog() == DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private async void TbInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In 16-character mode Enter is ignored and TextChanged submits instead, so the two
            // handlers do not both submit the same code.
            if (checkRfid)
            {
                return;
            }

            if (this.RfidCode.IsNullOrWhiteSpace())
            {
                return;
            }

            if (e.KeyChar == '\r')
            {
                await this.BindRfidCode();
            }
        }

        private async void tbInput_TextChanged(object sender, EventArgs e)
        {
            // This fires on every change, including the clear done after a successful bind; that
            // empty text has length 0, so it starts no second bind.
            if (checkRfid && RfidCode.Length == 16)
            {
                await this.BindRfidCode();
            }
        }

        private async Task BindRfidCode()
        {
            var result = await this._persenter.BindRfidCode();
            // On false the code stays in the box and the same attendee keeps waiting.
            if (result)
            {
                // The box is cleared before moving on so the next scan starts from an empty box.
                this.RfidCode = "";
                this.CurrentIndex += 1;
                // With 3 attendees, the third success moves the index from 2 to 3, which equals
                // the count and closes the dialog with OK.
                if (this.CurrentIndex >= this.Entites.Count)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void TimerFocus_Tick(object sender, EventArgs e)
        {
            // Keeps keyboard focus on the one-pixel input box so incoming keystrokes land there
            // even after staff click elsewhere.
            if (!tbInput.Focused)
                tbInput.Focus();
        }

        private void FrmBindRfidCode_Load(object sender, EventArgs e)
        {
            // Only the exact string "1" turns on 16-character mode.
            checkRfid = ExternalDeviceConfigManager.Instance.GetConfig().RfidCheck == "1";
            tbInput.Focus();
        }

        private void TimerAutoClose_Tick(object sender, EventArgs e)
        {
            // Each tick closes the dialog with OK, the same result as pairing every attendee.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The show current attendee.
        /// </summary>
        public void ShowCurrentAttendee()
        {
            if (this.CurrentAttendee != null)
            {
                var currentAttendee = ResourceVisitor.GetString("BathMatchRfidView_Tips_AttendeeName") + "：" + this.CurrentAttendee.FullName;
            }
        }

        /// <summary>
        /// The show wrong rfid card msg.
        /// </summary>
        public void ShowWrongRfidCardMsg()
        {
            // Unlike the other messages, this text is fixed in code rather than read from
            // resources.
            using var warning = new FrmWarnMessageBox
            {
                Message = "当前RFID卡格式不正确，请更换空白卡片"
            };
            warning.ShowDialog();
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // Both timers are created on components, so disposing it also disposes them.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
                this.timerFocus = new Timer(components);
            this.timerAutoClose = new Timer(components);
            this.lblRight = new Label();
            this.tbInput = new TextBox();
            this.pgbRfid = new ProgressBar();
            this.panel1 = new Panel();
            this.lblFullName = new Label();
            this.lblFullNameTitle = new Label();
            this.lblStrPgbStatus = new Label();
            this.btnClose = new MouseEnterStyleExLabel();
            this.lblTitle = new MouseEnterStyleExLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerFocus
            // 
            this.timerFocus.Tick += new System.EventHandler(this.TimerFocus_Tick);
            // 
            // timerAutoClose
            // 
            this.timerAutoClose.Interval = 1500;
            // 
            // lblRight
            // 
            this.lblRight.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRight.Location = new Point(0, 75);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new Size(600, 21);
            this.lblRight.TabIndex = 20;
            this.lblRight.Text = "请将RFID卡放置在扫描设备上";
            this.lblRight.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbInput
            // 
            this.tbInput.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbInput.Location = new Point(438, 55);
            this.tbInput.Name = "tbInput";
            this.tbInput.Size = new Size(1, 23);
            this.tbInput.TabIndex = 19;
            this.tbInput.TextChanged += new System.EventHandler(this.tbInput_TextChanged);
            this.tbInput.KeyPress += new KeyPressEventHandler(this.TbInput_KeyPress);
            // 
            // pgbRfid
            // 
            this.pgbRfid.Location = new Point(100, 142);
            this.pgbRfid.MarqueeAnimationSpeed = 1000;
            this.pgbRfid.Name = "pgbRfid";
            this.pgbRfid.Size = new Size(400, 14);
            this.pgbRfid.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.panel1.Controls.Add(this.lblFullName);
            this.panel1.Controls.Add(this.lblFullNameTitle);
            this.panel1.Location = new Point(0, 200);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(600, 200);
            this.panel1.TabIndex = 22;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblFullName.Location = new Point(286, 86);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new Size(42, 21);
            this.lblFullName.TabIndex = 16;
            this.lblFullName.Text = "小王";
            // 
            // lblFullNameTitle
            // 
            this.lblFullNameTitle.AutoSize = true;
            this.lblFullNameTitle.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblFullNameTitle.ForeColor = Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblFullNameTitle.Location = new Point(181, 86);
            this.lblFullNameTitle.Name = "lblFullNameTitle";
            this.lblFullNameTitle.Size = new Size(106, 21);
            this.lblFullNameTitle.TabIndex = 14;
            this.lblFullNameTitle.Text = "待匹配人员：";
            // 
            // lblStrPgbStatus
            // 
            this.lblStrPgbStatus.AutoSize = true;
            this.lblStrPgbStatus.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblStrPgbStatus.ForeColor = Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.lblStrPgbStatus.Location = new Point(97, 119);
            this.lblStrPgbStatus.Margin = new Padding(0);
            this.lblStrPgbStatus.Name = "lblStrPgbStatus";
            this.lblStrPgbStatus.Size = new Size(111, 17);
            this.lblStrPgbStatus.TabIndex = 23;
            this.lblStrPgbStatus.Text = "已匹配：120 / 200";
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = ((AnchorStyles.Top) | AnchorStyles.Right);
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new Point(577, 5);
            this.btnClose.Margin = new Padding(0, 0, 12, 0);
            this.btnClose.MouseEnterBackColor = Color.Empty;
            this.btnClose.MouseEnterBackgroundImage = null;
            this.btnClose.MouseEnterFont = null;
            this.btnClose.MouseEnterForeColor = Color.Empty;
            this.btnClose.Name = "btnClose";
            this.btnClose.NotSupportBackgroundImage = null;
            this.btnClose.NotSupportFont = null;
            this.btnClose.NotSupportForeColor = Color.Empty;
            this.btnClose.NotSupportLanClientModel = false;
            this.btnClose.NotSupportOfflineModel = false;
            this.btnClose.NotSupportPartialClientModel = false;
            this.btnClose.Size = new Size(14, 14);
            this.btnClose.TabIndex = 18;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ActionBehavior = null;
            this.lblTitle.ActionDataType = null;
            this.lblTitle.ActionDescription = null;
            this.lblTitle.ActionName = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new Point(20, 6);
            this.lblTitle.Margin = new Padding(0);
            this.lblTitle.MouseEnterBackColor = Color.Empty;
            this.lblTitle.MouseEnterBackgroundImage = null;
            this.lblTitle.MouseEnterFont = null;
            this.lblTitle.MouseEnterForeColor = Color.Empty;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.NotSupportBackgroundImage = null;
            this.lblTitle.NotSupportFont = null;
            this.lblTitle.NotSupportForeColor = Color.Empty;
            this.lblTitle.NotSupportLanClientModel = false;
            this.lblTitle.NotSupportOfflineModel = false;
            this.lblTitle.NotSupportPartialClientModel = false;
            this.lblTitle.Size = new Size(82, 20);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "匹配RFID卡";
            this.lblTitle.ToolTipText = null;
            // 
            // FrmBindRfidCodes
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 400);
            this.ControlBox = false;
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.tbInput);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pgbRfid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblStrPgbStatus);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmBindRfidCodes";
            this.ShadowStyleImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "匹配Rfid卡";
            this.Load += new System.EventHandler(this.FrmBindRfidCode_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Label lblRight;
        /// <summary>
        /// Sized one pixel wide so it stays in effect invisible while still taking focus and input.
        /// </summary>
        private TextBox tbInput;
        private MouseEnterStyleExLabel btnClose;
        private MouseEnterStyleExLabel lblTitle;
        private Timer timerFocus;
        private Timer timerAutoClose;
        private ProgressBar pgbRfid;
        private Label lblFullNameTitle;
        private Panel panel1;
        private Label lblFullName;
        private Label lblStrPgbStatus;

        #endregion
    }
}
