/*
 * Hosts a check-in screen layout editor in an embedded browser, with a custom 25-pixel title bar
 * that drags, minimizes, maximizes and closes the window. Both public constructors run the shared
 * private one, then record either a new template (name, size, type) or an existing template id,
 * and set ScreenState. On load the window moves to the last display, maximizes and asks the
 * presenter to build the view. The presenter then calls back through the view members: it assigns
 * DataContext, runs scripts and calls SaveSucceed, GoBack and the preview methods.
 */
#region using

using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Presenters.ExternalScreen;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion using

namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    public class FrmAddOrUpdateScreenWebView : FrmBase, IScreenTemplateView
    {
        private readonly AddOrUpdateScreenTemplatePresenter _presenter;
        /// <summary>
        /// True only while a left-button drag started in the Normal window state; MouseUp clears
        /// it.
        /// </summary>
        private bool _holdTitleBar;
        /// <summary>
        /// The grab point inside the title panel, kept so the window does not jump to the cursor
        /// when dragging starts.
        /// </summary>
        private Point _movingPoint = new Point();
        private string _screenType;
        private string _templateId;
        private ScreenStyleTemplate _dataContext;
        private string _templateName;

        public ScreenState ScreenState { get; private set; }

        /// <summary>
        /// Builds the browser and presenter before any public constructor sets the template fields,
        /// so the presenter must not read them here. The browser goes into row 1 under the title
        /// bar in row 0.
        /// </summary>
        private FrmAddOrUpdateScreenWebView()
        {
            this.InitializeComponent();

            this.panelTop.MouseDown += PanelTop_MouseDown;
            this.panelTop.MouseMove += PanelTop_MouseMove;
            this.panelTop.MouseUp += PanelTop_MouseUp;
            this.Browser = new UcCefBrowser(true)
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Padding = new Padding(0),
            };
            this.tableLayoutPanelMain.Controls.Add(this.Browser, 0, 1);
            this.panelTop.Visible = true;
            // Row 0 holds the title bar; StartPreview sets it to 0 and StopPerview restores this
            // height.
            this.tableLayoutPanelMain.RowStyles[0].Height = 25;
            _presenter = new AddOrUpdateScreenTemplatePresenter(this, "extScreen");

        }

        /// <summary>
        /// New-template mode: a blank or whitespace name throws, while a null screen type is
        /// accepted and gives the self-service title.
        /// </summary>
        public FrmAddOrUpdateScreenWebView(string templateName, Size screenSize, string screenType) : this()
        {
            if (string.IsNullOrWhiteSpace(templateName))
            {
                throw new ArgumentNullException(nameof(templateName));
            }

            _templateName = templateName;
            this.ScreenSize = screenSize;
            this.ScreenState = ScreenState.NewModel;
            _screenType = screenType;
        }

        /// <summary>
        /// Existing-template mode: name, size and type stay unset until DataContext is assigned.
        /// </summary>
        public FrmAddOrUpdateScreenWebView(string templateId) : this()
        {
            if (string.IsNullOrWhiteSpace(templateId))
            {
                throw new ArgumentNullException(nameof(templateId));
            }
            _templateId = templateId;
            this.ScreenState = ScreenState.ExistedModel;

        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnMax_Click(object sender, EventArgs e)
        {
            // Toggles between Maximized and Normal and swaps the icon to show the state the next
            // click will give.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.btnMax.Image = Resources.icon_max;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.btnMax.Image = Resources.icon_normal;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseScreen();
        }

        private void PanelTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging is ignored when maximized or minimized, since moving a maximized window
            // would not follow the cursor.
            if (this.WindowState == FormWindowState.Normal)
            {
                _holdTitleBar = true;
                _movingPoint.X = e.X;
                _movingPoint.Y = e.Y;
            }
        }

        private void PanelTop_MouseUp(object sender, MouseEventArgs e)
        {
            _holdTitleBar = false;
            Cursor = Cursors.Default;
        }

        private void PanelTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (_holdTitleBar && e.Button == MouseButtons.Left)
            {
                Point mousePosition = Control.MousePosition;
                Panel pnlTitle = (Panel)sender;
                // The new location is the cursor's screen position minus the grab offset and the
                // panel's offset in the form. Example: grab at (40, 10) with the panel at (0, 0)
                // and the cursor at (500, 300) puts the window at (460, 290).
                mousePosition.Offset(-_movingPoint.X - pnlTitle.Left, -_movingPoint.Y - pnlTitle.Top);
                this.DesktopLocation = mousePosition;
                this.Cursor = Cursors.SizeAll;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The last entry of AllScreens is taken as the second monitor. With one display it is
            // the primary screen.
            Screen screen = Screen.AllScreens[Screen.AllScreens.Length - 1];
            this.Location = new Point(screen.Bounds.Location.X, screen.Bounds.Location.Y);
            // The form starts in Normal state, so this toggle maximizes it on the display it was
            // just moved to.
            this.btnMax_Click(this, e);
            _presenter.InitView();
            // Any value other than the two known types, null included, shows the self-service
            // screen title.
            this.labelTitle.Text = (this.ScreenType == "GeneralCheckin") ? "普通签到屏" : (this.ScreenType == "FaceCheckin") ? "人脸识别屏" : "自助签到屏";
        }

        /// <summary>
        /// 关闭屏幕
        /// </summary>
        public void CloseScreen()
        {
            // Does not close the form; the page script runs first, and the form itself closes only
            // through GoBack.
            _presenter.ExecScript("topMenu.closeScreen();");
        }

        /// <summary>
        /// 返回上一个界面
        /// </summary>
        public void GoBack()
        {
            this.SafeRunMethod(this.Close);
        }

        /// <summary>
        /// 保存成功后的事宜
        /// </summary>
        public void SaveSucceed()
        {
            // After the first save a new template becomes an existing one, so the view is rebuilt
            // from the saved Id. DataContext must be set by then or this throws.
            this.ScreenState = ScreenState.ExistedModel;
            _templateId = this.DataContext.Id;
            _presenter.InitView();
        }

        /// <summary>
        /// 开始预览
        /// </summary>
        public void StartPreview()
        {
            this.SafeRunMethod(() =>
            {
                // Hiding the title row gives the browser the full window for the preview.
                this.tableLayoutPanelMain.RowStyles[0].Height = 0f;
                this.panelTop.Visible = false;
            });
        }

        /// <summary>
        /// 停止预览
        /// </summary>
        public void StopPerview()
        {
            this.SafeRunMethod(() =>
            {
                this.tableLayoutPanelMain.RowStyles[0].Height = 25f;
                this.panelTop.Visible = true;
            });
        }

        #region IScreenTemplateView member

        /// <summary>
        /// The loaded template's values win over the constructor arguments, and they also feed the
        /// title chosen in OnLoad and in the DataContext setter.
        /// </summary>
        public string ScreenType => DataContext?.ScreenType ?? _screenType;

        public string BventId => ClientRuntimes.Settings.SelectedBventId;

        public Size ScreenSize { get; set; }

        public string TemplateId => DataContext?.Id ?? _templateId;

        public UcCefBrowser Browser { get;  }

        public ScreenStyleTemplate DataContext
        {
            get => _dataContext;
            set
            {
                // The title is refreshed here because the screen type may only be known once the
                // template is loaded.
                _dataContext = value;
                this.SafeRunMethod(() =>
                {
                    this.labelTitle.Text = (this.ScreenType == "GeneralCheckin") ? "普通签到屏" : (this.ScreenType == "FaceCheckin") ? "人脸识别屏" : "自助签到屏";
                });
            }
        }

        public string TemplateName => DataContext?.Name ?? _templateName;

        public System.Collections.Generic.List<Entity.Aggregates.CheckinPointAggregate.CheckinPoint> CheckinPointsForAttendee { get; set; }
        public System.Collections.Generic.List<Entity.Aggregates.CheckinPointAggregate.CheckinPoint> CheckinPointsForExhibitor { get; set; }

        #endregion IScreenTemplateView member

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel panelTop;
        private System.Windows.Forms.PictureBox picIcon;
        private Velraren.OnsiteClient.BaseControls.UserActionLabel labelTitle;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnClose;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnMax;
        private Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel btnMin;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddOrUpdateScreenWebView));
            this.tableLayoutPanelMain = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderTableLayoutPanel();
            this.panelTop = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.btnClose = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnMax = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.btnMin = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExLabel();
            this.labelTitle = new Velraren.OnsiteClient.BaseControls.UserActionLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1100, 640);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelTop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelTop.Controls.Add(this.btnClose);
            this.panelTop.Controls.Add(this.btnMax);
            this.panelTop.Controls.Add(this.btnMin);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Controls.Add(this.picIcon);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1100, 25);
            this.panelTop.TabIndex = 0;
            this.panelTop.ViewImage = null;
            this.panelTop.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new System.Drawing.Point(1076, 6);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnClose.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnClose.MouseEnterBackgroundImage = null;
            this.btnClose.MouseEnterFont = null;
            this.btnClose.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnClose.Name = "btnClose";
            this.btnClose.NotSupportBackgroundImage = null;
            this.btnClose.NotSupportFont = null;
            this.btnClose.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnClose.NotSupportLanClientModel = false;
            this.btnClose.NotSupportOfflineModel = false;
            this.btnClose.NotSupportPartialClientModel = false;
            this.btnClose.Size = new System.Drawing.Size(14, 14);
            this.btnClose.TabIndex = 5;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMax
            // 
            this.btnMax.ActionBehavior = null;
            this.btnMax.ActionDataType = null;
            this.btnMax.ActionDescription = null;
            this.btnMax.ActionName = null;
            this.btnMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMax.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_max;
            this.btnMax.IsOnlineOperation = false;
            this.btnMax.Location = new System.Drawing.Point(1050, 6);
            this.btnMax.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnMax.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnMax.MouseEnterBackgroundImage = null;
            this.btnMax.MouseEnterFont = null;
            this.btnMax.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnMax.Name = "btnMax";
            this.btnMax.NotSupportBackgroundImage = null;
            this.btnMax.NotSupportFont = null;
            this.btnMax.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnMax.NotSupportLanClientModel = false;
            this.btnMax.NotSupportOfflineModel = false;
            this.btnMax.NotSupportPartialClientModel = false;
            this.btnMax.Size = new System.Drawing.Size(14, 14);
            this.btnMax.TabIndex = 6;
            this.btnMax.ToolTipText = null;
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnMin
            // 
            this.btnMin.ActionBehavior = null;
            this.btnMin.ActionDataType = null;
            this.btnMin.ActionDescription = null;
            this.btnMin.ActionName = null;
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMin.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_min;
            this.btnMin.IsOnlineOperation = false;
            this.btnMin.Location = new System.Drawing.Point(1024, 6);
            this.btnMin.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnMin.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnMin.MouseEnterBackgroundImage = null;
            this.btnMin.MouseEnterFont = null;
            this.btnMin.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnMin.Name = "btnMin";
            this.btnMin.NotSupportBackgroundImage = null;
            this.btnMin.NotSupportFont = null;
            this.btnMin.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnMin.NotSupportLanClientModel = false;
            this.btnMin.NotSupportOfflineModel = false;
            this.btnMin.NotSupportPartialClientModel = false;
            this.btnMin.Size = new System.Drawing.Size(14, 14);
            this.btnMin.TabIndex = 7;
            this.btnMin.ToolTipText = null;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.ActionBehavior = null;
            this.labelTitle.ActionDataType = null;
            this.labelTitle.ActionDescription = null;
            this.labelTitle.ActionName = null;
            this.labelTitle.AutoSize = true;
            this.labelTitle.IsOnlineOperation = false;
            this.labelTitle.Location = new System.Drawing.Point(23, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(68, 17);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "普通签到屏";
            // 
            // picIcon
            // 
            this.picIcon.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_logo_12x14;
            this.picIcon.Location = new System.Drawing.Point(8, 6);
            this.picIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(12, 14);
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // FrmAddOrUpdateScreenWebView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAddOrUpdateScreenWebView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "外接屏";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
