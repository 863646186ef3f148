/*
 * Collects a badge collector's name and mobile number in a modal dialog and reports the outcome
 * through DialogResult. The constructor stores the check-in point, whose flags decide which fields
 * are required, then shows the matching red asterisks and loads localized texts. On confirm, each
 * required field is checked after trimming; the first blank one raises a warning and keeps the
 * dialog open. Otherwise the result is OK, and the caller reads ReceiveName and ReceiveMobile
 * afterwards.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Resource = Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// ControlBox is turned off in InitializeComponent, so the title bar has no system close box;
    /// btnClose and btnCancel both end the dialog with DialogResult.Cancel instead.
    /// </summary>
    public class FrmSetCertificateReceiveUserInfo : FrmBase
    {
        #region 构造函数, 初始化
        /// <summary>
        /// May be null; then neither field is required and both asterisks stay hidden.
        /// </summary>
        CheckinPoint _checkinPoint;
        public string ReceiveName
        {
            // Trimmed on read, so "  " comes back as "" and counts as blank in the confirm check;
            // the setter stores text untrimmed.
            get { return txtCollector.Text.Trim(); }
            set { txtCollector.Text = value; }
        }
        /// <summary>
        /// Read the same way as ReceiveName: the getter trims and the setter stores text as given.
        /// A box holding " 138 " is returned as "138".
        /// </summary>
        public string ReceiveMobile
        {
            get { return txtCollectorMobile.Text.Trim(); }
            set { txtCollectorMobile.Text = value; }
        }
        public string ReceiveCompany { get; set; }


        public FrmSetCertificateReceiveUserInfo(CheckinPoint checkinPoint)
        {
            // Must come first, because every following line sets properties on controls that
            // InitializeComponent creates; before it, label3, lblTitle and the rest are still
            // null.
            InitializeComponent();
            _checkinPoint = checkinPoint;
            // Must run after _checkinPoint is assigned, since the required flags read it.
            label3.Visible = NeededReceiveName;
            // label3 and label4 are the red "*" labels placed at x=26, left of the name and mobile
            // captions on the same rows.
            label4.Visible = NeededReceiveMobile;
            // The second argument is the fallback text used by ResourceVisitor.GetString.
            lblTitle.Text = Resource.ResourceVisitor.GetString("ExhibitorMembersView_Title_CollectBadge", "领取证件");
            // These texts replace the fixed captions assigned in InitializeComponent. When a key
            // resolves, the localized string wins; otherwise the fallback shown here is used.
            lblCollector.Text = Resource.ResourceVisitor.GetString("Badge_CollectBadge_Collector", "领取人");
            lblCollectorMobile.Text = Resource.ResourceVisitor.GetString("Badge_CollectBadge_CollectorMobile", "领取人手机");
            txtCollector.TipText = Resource.ResourceVisitor.GetString("Badge_CollectBadge_Tips_EmptyCollector", "请输入领取人姓名");
            txtCollectorMobile.TipText = Resource.ResourceVisitor.GetString("Badge_CollectBadge_Tips_EmptyCollectorMobile", "请输入领取人手机号");
            btnEnter.Text = Resource.ResourceVisitor.GetString("Badge_CollectBadge_Btn_Collect", "确认领取");
            btnCancel.Text = Resource.ResourceVisitor.GetString("System_Btn_Cancel","取消");
        }
        #endregion

        /// <summary>
        /// Re-evaluated on every access. The asterisks read it once in the constructor, while
        /// btnEnter_Click reads it again on each click from the same CheckinPoint object.
        /// </summary>
        bool NeededReceiveName { get { return _checkinPoint != null && _checkinPoint.IsNeededReceiveName; } }
        bool NeededReceiveMobile { get { return _checkinPoint != null && _checkinPoint.IsNeededReceiveMobile; } }

        #region 窗体事件
        /// <summary>
        /// btnClose is a 14x14 icon label anchored top-right, so it stays in that corner. Clicking
        /// it gives the same Cancel result as btnCancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Name is checked before mobile, so only one warning shows per click. Example: name
        /// required, box holds " " → trimmed to "" → warning, and the dialog stays open.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Example: name not required and box blank → the condition is false, so the check
            // falls through to the mobile test.
            if (NeededReceiveName && String.IsNullOrWhiteSpace(ReceiveName))
            {
                MessageBoxEx.ShowWarning(Resource.ResourceVisitor.GetString("Badge_CollectBadge_Tips_EmptyCollector", "请输入领取人姓名"), "");
                return;
            }
            // Only blankness is tested: with mobile required, "abc" is not blank, so it passes and
            // the dialog returns OK.
            if (NeededReceiveMobile && String.IsNullOrWhiteSpace(ReceiveMobile))
            {
                var errorMobile = Resource.ResourceVisitor.GetString("Form_Tips_ErrorMobile", "请填写格式正确的手机号！");
                MessageBoxEx.ShowWarning(errorMobile,  "");
                return;
            }
            // On a form shown modally, setting DialogResult closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Setting Cancel closes the modal form. The caller should ignore ReceiveName and
        /// ReceiveMobile in that case.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs on Shown, so these colors replace the different border colors set in
        /// InitializeComponent.
        /// </summary>
        private void FrmSetCertificateReceiveUserInfo_Shown(object sender, EventArgs e)
        {
            // Both input panels get one shared color, so the name and mobile boxes have matching
            // borders once the form is on screen.
            autoBorderPanel1.BorderColor = Builtin.DefaultPanelBorderColor;
            autoBorderPanel2.BorderColor = Builtin.DefaultPanelBorderColor;
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Disposed in Dispose(bool) when not null; the designer code shown never adds anything to
        /// it.
        /// </summary>
        private IContainer components = null;
        private MouseEnterStyleExLabel btnClose;
        private MouseEnterStyleExLabel lblTitle;
        private Label lblCollector;
        private MouseEnterStyleExButton btnEnter;
        /// <summary>
        /// MaxLength is 20 for both txtCollector and txtCollectorMobile, so neither value can
        /// exceed 20 characters before trimming.
        /// </summary>
        private TipTextBox txtCollector;
        private AutoDrawBorderPanel autoBorderPanel1;
        private TipTextBox txtCollectorMobile;
        private AutoDrawBorderPanel autoBorderPanel2;
        private Label lblCollectorMobile;
        private MouseEnterStyleExButton btnCancel;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Holds btnEnter and btnCancel at the bottom of the 520x300 client area, starting at
        /// y=250.
        /// </summary>
        private FlowLayoutPanel flowPanelBottomButtons;

        /// <summary>
        /// Releases the component container only on an explicit Dispose (disposing true), then
        /// hands off to the base form for its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button panel flows right to left, so btnEnter, added first, sits at the far right
        /// with btnCancel to its left.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSetCertificateReceiveUserInfo));
            this.btnClose = new MouseEnterStyleExLabel();
            this.lblTitle = new MouseEnterStyleExLabel();
            this.lblCollector = new Label();
            this.btnEnter = new MouseEnterStyleExButton();
            this.txtCollector = new TipTextBox();
            this.autoBorderPanel1 = new AutoDrawBorderPanel();
            this.txtCollectorMobile = new TipTextBox();
            this.autoBorderPanel2 = new AutoDrawBorderPanel();
            this.lblCollectorMobile = new Label();
            this.btnCancel = new MouseEnterStyleExButton();
            this.label3 = new Label();
            this.label4 = new Label();
            this.flowPanelBottomButtons = new FlowLayoutPanel();
            this.autoBorderPanel1.SuspendLayout();
            this.autoBorderPanel2.SuspendLayout();
            this.flowPanelBottomButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new Point(494, 12);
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
            this.btnClose.TabIndex = 5;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ActionBehavior = null;
            this.lblTitle.ActionDataType = null;
            this.lblTitle.ActionDescription = null;
            this.lblTitle.ActionName = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.IsOnlineOperation = false;
            this.lblTitle.Location = new Point(20, 12);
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
            this.lblTitle.Size = new Size(65, 19);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "领取证件";
            this.lblTitle.ToolTipText = null;
            // 
            // lblCollector
            // 
            this.lblCollector.AutoSize = true;
            this.lblCollector.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblCollector.Location = new Point(40, 52);
            this.lblCollector.Name = "lblCollector";
            this.lblCollector.Size = new Size(51, 19);
            this.lblCollector.TabIndex = 6;
            this.lblCollector.Text = "领取人";
            // 
            // btnEnter
            // 
            this.btnEnter.ActionBehavior = null;
            this.btnEnter.ActionDataType = null;
            this.btnEnter.ActionDescription = null;
            this.btnEnter.ActionName = null;
            this.btnEnter.AutoSize = true;
            this.btnEnter.BackColor = Color.FromArgb(32, 97, 230);
            this.btnEnter.Cursor = Cursors.Hand;
            this.btnEnter.FlatAppearance.MouseDownBackColor = Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatAppearance.MouseOverBackColor = Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatStyle = FlatStyle.Flat;
            this.btnEnter.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnEnter.ForeColor = Color.White;
            this.btnEnter.IsOnlineOperation = false;
            this.btnEnter.Location = new Point(375, 3);
            this.btnEnter.Margin = new Padding(3, 3, 0, 3);
            this.btnEnter.MouseEnterBackColor = Color.Empty;
            this.btnEnter.MouseEnterBackgroundImage = null;
            this.btnEnter.MouseEnterFont = null;
            this.btnEnter.MouseEnterForeColor = Color.Empty;
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.NotSupportBackgroundImage = null;
            this.btnEnter.NotSupportFont = null;
            this.btnEnter.NotSupportForeColor = Color.Empty;
            this.btnEnter.NotSupportLanClientModel = false;
            this.btnEnter.NotSupportOfflineModel = false;
            this.btnEnter.NotSupportPartialClientModel = false;
            this.btnEnter.Selectable = false;
            this.btnEnter.Size = new Size(85, 32);
            this.btnEnter.TabIndex = 8;
            this.btnEnter.Text = "确认领取";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // txtCollector
            // 
            this.txtCollector.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtCollector.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtCollector.BorderStyle = BorderStyle.None;
            this.txtCollector.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCollector.ForeColor = Color.FromArgb(49, 50, 57);
            this.txtCollector.Location = new Point(9, 7);
            this.txtCollector.Margin = new Padding(0);
            this.txtCollector.MaxLength = 20;
            this.txtCollector.Multiline = true;
            this.txtCollector.Name = "txtCollector";
            this.txtCollector.ShowBorder = false;
            this.txtCollector.Size = new Size(433, 21);
            this.txtCollector.TabIndex = 0;
            this.txtCollector.TipColor = Color.FromArgb(204, 204, 204);
            this.txtCollector.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCollector.TipText = "请输入领取人姓名";
            // 
            // autoBorderPanel1
            // 
            this.autoBorderPanel1.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.autoBorderPanel1.BackColor = Color.White;
            this.autoBorderPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.autoBorderPanel1.BorderColor = Color.FromArgb(241, 241, 241);
            this.autoBorderPanel1.BorderType = BorderType.All;
            this.autoBorderPanel1.Controls.Add(this.txtCollector);
            this.autoBorderPanel1.Location = new Point(30, 78);
            this.autoBorderPanel1.Margin = new Padding(0);
            this.autoBorderPanel1.Name = "autoBorderPanel1";
            this.autoBorderPanel1.Size = new Size(460, 36);
            this.autoBorderPanel1.TabIndex = 0;
            this.autoBorderPanel1.ViewImage = null;
            this.autoBorderPanel1.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // txtCollectorMobile
            // 
            this.txtCollectorMobile.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtCollectorMobile.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtCollectorMobile.BorderStyle = BorderStyle.None;
            this.txtCollectorMobile.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCollectorMobile.ForeColor = Color.FromArgb(49, 50, 57);
            this.txtCollectorMobile.Location = new Point(9, 7);
            this.txtCollectorMobile.Margin = new Padding(0);
            this.txtCollectorMobile.MaxLength = 20;
            this.txtCollectorMobile.Name = "txtCollectorMobile";
            this.txtCollectorMobile.ShowBorder = false;
            this.txtCollectorMobile.Size = new Size(433, 19);
            this.txtCollectorMobile.TabIndex = 0;
            this.txtCollectorMobile.TipColor = Color.FromArgb(204, 204, 204);
            this.txtCollectorMobile.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.txtCollectorMobile.TipText = "请输入领取人手机号";
            // 
            // autoBorderPanel2
            // 
            this.autoBorderPanel2.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.autoBorderPanel2.BackColor = Color.Transparent;
            this.autoBorderPanel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.autoBorderPanel2.BorderColor = Color.FromArgb(227, 227, 227);
            this.autoBorderPanel2.BorderType = BorderType.All;
            this.autoBorderPanel2.Controls.Add(this.txtCollectorMobile);
            this.autoBorderPanel2.Location = new Point(30, 158);
            this.autoBorderPanel2.Margin = new Padding(0);
            this.autoBorderPanel2.Name = "autoBorderPanel2";
            this.autoBorderPanel2.Size = new Size(460, 36);
            this.autoBorderPanel2.TabIndex = 113;
            this.autoBorderPanel2.ViewImage = null;
            this.autoBorderPanel2.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // lblCollectorMobile
            // 
            this.lblCollectorMobile.AutoSize = true;
            this.lblCollectorMobile.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblCollectorMobile.Location = new Point(40, 132);
            this.lblCollectorMobile.Name = "lblCollectorMobile";
            this.lblCollectorMobile.Size = new Size(79, 19);
            this.lblCollectorMobile.TabIndex = 114;
            this.lblCollectorMobile.Text = "领取人手机";
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new Point(277, 3);
            this.btnCancel.Margin = new Padding(3, 3, 10, 3);
            this.btnCancel.MouseEnterBackColor = Color.Empty;
            this.btnCancel.MouseEnterBackgroundImage = null;
            this.btnCancel.MouseEnterFont = null;
            this.btnCancel.MouseEnterForeColor = Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NotSupportBackgroundImage = null;
            this.btnCancel.NotSupportFont = null;
            this.btnCancel.NotSupportForeColor = Color.Empty;
            this.btnCancel.NotSupportLanClientModel = false;
            this.btnCancel.NotSupportOfflineModel = false;
            this.btnCancel.NotSupportPartialClientModel = false;
            this.btnCancel.Selectable = false;
            this.btnCancel.Size = new Size(85, 32);
            this.btnCancel.TabIndex = 115;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(26, 52);
            this.label3.Name = "label3";
            this.label3.Size = new Size(16, 19);
            this.label3.TabIndex = 116;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(26, 132);
            this.label4.Name = "label4";
            this.label4.Size = new Size(16, 19);
            this.label4.TabIndex = 117;
            this.label4.Text = "*";
            // 
            // flowPanelBottomButtons
            // 
            this.flowPanelBottomButtons.Controls.Add(this.btnEnter);
            this.flowPanelBottomButtons.Controls.Add(this.btnCancel);
            this.flowPanelBottomButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowPanelBottomButtons.Location = new Point(30, 250);
            this.flowPanelBottomButtons.Name = "flowPanelBottomButtons";
            this.flowPanelBottomButtons.Size = new Size(460, 38);
            this.flowPanelBottomButtons.TabIndex = 118;
            // 
            // FrmSetCertificateReceiveUserInfo
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.ClientSize = new Size(520, 300);
            this.ControlBox = false;
            this.Controls.Add(this.flowPanelBottomButtons);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCollectorMobile);
            this.Controls.Add(this.autoBorderPanel2);
            this.Controls.Add(this.autoBorderPanel1);
            this.Controls.Add(this.lblCollector);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Font = new Font("微软雅黑", 9F);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSetCertificateReceiveUserInfo";
            this.ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "\r\n批量签到";
            this.Shown += new EventHandler(this.FrmSetCertificateReceiveUserInfo_Shown);
            this.autoBorderPanel1.ResumeLayout(false);
            this.autoBorderPanel1.PerformLayout();
            this.autoBorderPanel2.ResumeLayout(false);
            this.autoBorderPanel2.PerformLayout();
            this.flowPanelBottomButtons.ResumeLayout(false);
            this.flowPanelBottomButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
