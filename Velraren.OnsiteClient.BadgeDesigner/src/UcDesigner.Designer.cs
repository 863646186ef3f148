using Velraren.OnsiteClient.BadgeDesigner.Properties;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public partial class UcDesigner : UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDesigner));
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnSaveAs = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnPrintTest = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.btnSave = new Velraren.OnsiteClient.BaseControls.MouseEnterStyleExButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblGoback = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelSystemDesigns = new System.Windows.Forms.Panel();
            this.ucChestCardDesignSmallCellEmpty = new UcChestCardDesignSmallCell();
            this.lblTemplateCount = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnVAverage = new Velraren.OnsiteClient.BaseControls.DisabledStyleExButton();
            this.btnHAverage = new Velraren.OnsiteClient.BaseControls.DisabledStyleExButton();
            this.btnAntiClockwise90 = new System.Windows.Forms.Button();
            this.btnClockwise90 = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelContainer = new AutoDrawShadowPanelEx();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelSize = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSwitchDuplexPrint = new System.Windows.Forms.Label();
            this.switchButtonOpenDuplexPrint = new Velraren.OnsiteClient.BaseControls.SwitchButton();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblWidth = new System.Windows.Forms.Label();
            this.tbCanvasWidth = new Velraren.OnsiteClient.BaseControls.NumberTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.tbCanvasHeight = new Velraren.OnsiteClient.BaseControls.NumberTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TabControl = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.tabPageField = new System.Windows.Forms.TabPage();
            this.ntbCorrectPrintOffsetX = new Velraren.OnsiteClient.BaseControls.NumberTextBox();
            this.lblCorrectPrintingDeviation = new System.Windows.Forms.Label();
            this.lblFieldTitle = new System.Windows.Forms.Label();
            this.lblAdviseSize = new System.Windows.Forms.Label();
            this.panelUploadBackgroundImage = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.ucImagePreviewEditLayer = new UcImagePreviewEditLayer();
            this.picUploadBackgroundImage = new System.Windows.Forms.PictureBox();
            this.lblUploadBackgroundImage = new System.Windows.Forms.Label();
            this.lblBgImg = new System.Windows.Forms.Label();
            this.tabPageProperties = new System.Windows.Forms.TabPage();
            this.panelAverage = new System.Windows.Forms.Panel();
            this.lblEquidistant = new System.Windows.Forms.Label();
            this.panelAlign = new System.Windows.Forms.Panel();
            this.lblAlignment = new System.Windows.Forms.Label();
            this.btnAlignRight = new System.Windows.Forms.Button();
            this.btnAlignVCenter = new System.Windows.Forms.Button();
            this.btnAlignLeft = new System.Windows.Forms.Button();
            this.btnAlignBottom = new System.Windows.Forms.Button();
            this.btnAlignHorizontalCenter = new System.Windows.Forms.Button();
            this.btnAlignTop = new System.Windows.Forms.Button();
            this.panelSingleOperateArea = new System.Windows.Forms.Panel();
            this.autoDrawBorderPanel6 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tbHeight = new Velraren.OnsiteClient.BaseControls.NumberTextBox();
            this.autoDrawBorderPanel3 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tbY = new Velraren.OnsiteClient.BaseControls.NumberTextBox();
            this.autoDrawBorderPanel4 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tbWidth = new Velraren.OnsiteClient.BaseControls.NumberTextBox();
            this.flowPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFontArea = new System.Windows.Forms.Panel();
            this.autoDrawBorderPanel2 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.cbFont = new System.Windows.Forms.ComboBox();
            this.btnTextAlignTopRight = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnTextAlignBottomLeft = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnTextAlignRightBottom = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnTextAlignLeftTop = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.switchButtonFontAutoSize = new Velraren.OnsiteClient.BaseControls.SwitchButton();
            this.pbTips = new System.Windows.Forms.PictureBox();
            this.lblMinFountSize = new System.Windows.Forms.Label();
            this.ntbMinFontSize = new System.Windows.Forms.NumericUpDown();
            this.panelCustomeText = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.autoDrawBorderPanel1 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tbCustomeText = new System.Windows.Forms.TextBox();
            this.lblAutoFontSize = new System.Windows.Forms.Label();
            this.btnTextAlignRight = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnTextAlignCenter = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnTextAlignLeft = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnFontUnderLine = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnFontItalic = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnFontBold = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.ntbFontSize = new System.Windows.Forms.NumericUpDown();
            this.btnFontColor = new System.Windows.Forms.Button();
            this.lblTextStyle = new System.Windows.Forms.Label();
            this.panelExtendUrl = new System.Windows.Forms.Panel();
            this.extendUrlTips = new System.Windows.Forms.PictureBox();
            this.switchButtonEnableExtendUrl = new Velraren.OnsiteClient.BaseControls.SwitchButton();
            this.lblEnableExtendUrl = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblExtendUrl = new System.Windows.Forms.Label();
            this.autoDrawBorderPanel7 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.txtExtendUrl = new System.Windows.Forms.TextBox();
            this.autoDrawBorderPanel5 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.tbX = new Velraren.OnsiteClient.BaseControls.NumberTextBox();
            this.panelSpiltLine2 = new System.Windows.Forms.Panel();
            this.lblCounterclockwise = new System.Windows.Forms.Label();
            this.lblClockwise = new System.Windows.Forms.Label();
            this.lblRotate = new System.Windows.Forms.Label();
            this.lblEleHeight = new System.Windows.Forms.Label();
            this.lblEleWidth = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.panelSpiltLine = new System.Windows.Forms.Panel();
            this.panelChangeCanvas = new System.Windows.Forms.Panel();
            this.btnChangeToSideCanvas = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.btnChangeToFrontCanvas = new Velraren.OnsiteClient.BaseControls.CanSelectedExButton();
            this.panelTopScaleOuter = new System.Windows.Forms.Panel();
            this.panelTopScaleInner = new System.Windows.Forms.Panel();
            this.topScaleRuler = new UcScaleRuler();
            this.panelLeftScaleOuter = new System.Windows.Forms.Panel();
            this.panelLeftScaleInner = new System.Windows.Forms.Panel();
            this.leftScaleRuler = new UcScaleRuler();
            this.contextMenuStripApply = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.applyToSpotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyToJoinsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.autoDrawBorderPanel8 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.cbQrCodeFieldName = new System.Windows.Forms.ComboBox();
            this.panelSpiltLine3 = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelSystemDesigns.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.tableLayoutPanelSize.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPageField.SuspendLayout();
            this.panelUploadBackgroundImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUploadBackgroundImage)).BeginInit();
            this.tabPageProperties.SuspendLayout();
            this.panelAverage.SuspendLayout();
            this.panelAlign.SuspendLayout();
            this.panelSingleOperateArea.SuspendLayout();
            this.autoDrawBorderPanel6.SuspendLayout();
            this.autoDrawBorderPanel3.SuspendLayout();
            this.autoDrawBorderPanel4.SuspendLayout();
            this.flowPanel1.SuspendLayout();
            this.panelFontArea.SuspendLayout();
            this.autoDrawBorderPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTips)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbMinFontSize)).BeginInit();
            this.panelCustomeText.SuspendLayout();
            this.autoDrawBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ntbFontSize)).BeginInit();
            this.panelExtendUrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extendUrlTips)).BeginInit();
            this.panel2.SuspendLayout();
            this.autoDrawBorderPanel7.SuspendLayout();
            this.autoDrawBorderPanel5.SuspendLayout();
            this.panelChangeCanvas.SuspendLayout();
            this.panelTopScaleOuter.SuspendLayout();
            this.panelTopScaleInner.SuspendLayout();
            this.panelLeftScaleOuter.SuspendLayout();
            this.panelLeftScaleInner.SuspendLayout();
            this.contextMenuStripApply.SuspendLayout();
            this.panel1.SuspendLayout();
            this.autoDrawBorderPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.panelTop.Controls.Add(this.btnSaveAs);
            this.panelTop.Controls.Add(this.btnPrintTest);
            this.panelTop.Controls.Add(this.btnSave);
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.lblGoback);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1440, 50);
            this.panelTop.TabIndex = 6;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.AccessibleName = "另存为";
            this.btnSaveAs.ActionBehavior = null;
            this.btnSaveAs.ActionDataType = null;
            this.btnSaveAs.ActionDescription = null;
            this.btnSaveAs.ActionName = null;
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveAs.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_btn_save;
            this.btnSaveAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveAs.FlatAppearance.BorderSize = 0;
            this.btnSaveAs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSaveAs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAs.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSaveAs.ForeColor = System.Drawing.Color.White;
            this.btnSaveAs.IsOnlineOperation = false;
            this.btnSaveAs.Location = new System.Drawing.Point(1251, 10);
            this.btnSaveAs.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveAs.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnSaveAs.MouseEnterBackgroundImage = null;
            this.btnSaveAs.MouseEnterFont = null;
            this.btnSaveAs.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.NotSupportBackgroundImage = null;
            this.btnSaveAs.NotSupportFont = null;
            this.btnSaveAs.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnSaveAs.NotSupportLanClientModel = false;
            this.btnSaveAs.NotSupportOfflineModel = false;
            this.btnSaveAs.NotSupportPartialClientModel = false;
            this.btnSaveAs.Selectable = false;
            this.btnSaveAs.Size = new System.Drawing.Size(81, 30);
            this.btnSaveAs.TabIndex = 7;
            this.btnSaveAs.Text = "另存为";
            this.btnSaveAs.ToolTipText = null;
            this.btnSaveAs.UseVisualStyleBackColor = false;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnPrintTest
            // 
            this.btnPrintTest.AccessibleName = "打印测试";
            this.btnPrintTest.ActionBehavior = null;
            this.btnPrintTest.ActionDataType = null;
            this.btnPrintTest.ActionDescription = "打印";
            this.btnPrintTest.ActionName = "Print";
            this.btnPrintTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintTest.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintTest.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_btn_save;
            this.btnPrintTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintTest.FlatAppearance.BorderSize = 0;
            this.btnPrintTest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrintTest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrintTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintTest.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrintTest.ForeColor = System.Drawing.Color.White;
            this.btnPrintTest.IsOnlineOperation = false;
            this.btnPrintTest.Location = new System.Drawing.Point(1341, 10);
            this.btnPrintTest.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrintTest.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnPrintTest.MouseEnterBackgroundImage = null;
            this.btnPrintTest.MouseEnterFont = null;
            this.btnPrintTest.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.NotSupportBackgroundImage = null;
            this.btnPrintTest.NotSupportFont = null;
            this.btnPrintTest.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnPrintTest.NotSupportLanClientModel = false;
            this.btnPrintTest.NotSupportOfflineModel = false;
            this.btnPrintTest.NotSupportPartialClientModel = false;
            this.btnPrintTest.Selectable = false;
            this.btnPrintTest.Size = new System.Drawing.Size(81, 30);
            this.btnPrintTest.TabIndex = 5;
            this.btnPrintTest.Text = "打印测试";
            this.btnPrintTest.ToolTipText = null;
            this.btnPrintTest.UseVisualStyleBackColor = false;
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "保存";
            this.btnSave.ActionBehavior = null;
            this.btnSave.ActionDataType = null;
            this.btnSave.ActionDescription = null;
            this.btnSave.ActionName = null;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_btn_save;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.IsOnlineOperation = false;
            this.btnSave.Location = new System.Drawing.Point(1161, 10);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnSave.MouseEnterBackgroundImage = null;
            this.btnSave.MouseEnterFont = null;
            this.btnSave.MouseEnterForeColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.NotSupportBackgroundImage = null;
            this.btnSave.NotSupportFont = null;
            this.btnSave.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnSave.NotSupportLanClientModel = false;
            this.btnSave.NotSupportOfflineModel = false;
            this.btnSave.NotSupportPartialClientModel = false;
            this.btnSave.Selectable = false;
            this.btnSave.Size = new System.Drawing.Size(81, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.ToolTipText = null;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleName = "2017 Sample Expo 示例大会     ";
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Image = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_edit1;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitle.Location = new System.Drawing.Point(146, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(264, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "2017 Sample Expo 示例大会     ";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // lblGoback
            // 
            this.lblGoback.AutoSize = true;
            this.lblGoback.BackColor = System.Drawing.Color.Transparent;
            this.lblGoback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGoback.ForeColor = System.Drawing.Color.White;
            this.lblGoback.Location = new System.Drawing.Point(21, 16);
            this.lblGoback.Name = "lblGoback";
            this.lblGoback.Size = new System.Drawing.Size(55, 20);
            this.lblGoback.TabIndex = 0;
            this.lblGoback.Text = "<  返回";
            this.lblGoback.Click += new System.EventHandler(this.lblGoback_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.panelLeft.Controls.Add(this.panelSystemDesigns);
            this.panelLeft.Controls.Add(this.lblTemplateCount);
            this.panelLeft.Location = new System.Drawing.Point(0, 51);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(150, 849);
            this.panelLeft.TabIndex = 7;
            // 
            // panelSystemDesigns
            // 
            this.panelSystemDesigns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelSystemDesigns.AutoScroll = true;
            this.panelSystemDesigns.Controls.Add(this.ucChestCardDesignSmallCellEmpty);
            this.panelSystemDesigns.Location = new System.Drawing.Point(0, 50);
            this.panelSystemDesigns.Margin = new System.Windows.Forms.Padding(0);
            this.panelSystemDesigns.Name = "panelSystemDesigns";
            this.panelSystemDesigns.Size = new System.Drawing.Size(168, 800);
            this.panelSystemDesigns.TabIndex = 2;
            this.toolTip.SetToolTip(this.panelSystemDesigns, "通过鼠标滚轮滑动上下翻动模板");
            this.panelSystemDesigns.Click += new System.EventHandler(this.panelSystemDesigns_Click);
            // 
            // ucChestCardDesignSmallCellEmpty
            // 
            this.ucChestCardDesignSmallCellEmpty.BackColor = System.Drawing.Color.Transparent;
            this.ucChestCardDesignSmallCellEmpty.BorderColor = System.Drawing.Color.Empty;
            this.ucChestCardDesignSmallCellEmpty.Location = new System.Drawing.Point(20, 0);
            this.ucChestCardDesignSmallCellEmpty.Margin = new System.Windows.Forms.Padding(0);
            this.ucChestCardDesignSmallCellEmpty.Name = "ucChestCardDesignSmallCellEmpty";
            this.ucChestCardDesignSmallCellEmpty.Selected = false;
            this.ucChestCardDesignSmallCellEmpty.SelectedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(189)))), ((int)(((byte)(156)))));
            this.ucChestCardDesignSmallCellEmpty.Size = new System.Drawing.Size(110, 150);
            this.ucChestCardDesignSmallCellEmpty.TabIndex = 3;
            this.ucChestCardDesignSmallCellEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucChestCardDesignSmallCellEmpty.Thumb = null;
            this.ucChestCardDesignSmallCellEmpty.Title = "空白模板";
            this.ucChestCardDesignSmallCellEmpty.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.ucChestCardDesignSmallCellEmpty.Visible = false;
            this.ucChestCardDesignSmallCellEmpty.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.ucChestCardDesignSmallCellEmpty_SelectStateChanged);
            this.ucChestCardDesignSmallCellEmpty.Click += new System.EventHandler(this.ucChestCardDesignSmallCellEmpty_Click);
            // 
            // lblTemplateCount
            // 
            this.lblTemplateCount.AccessibleName = "模板库(5)";
            this.lblTemplateCount.AutoSize = true;
            this.lblTemplateCount.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplateCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTemplateCount.ForeColor = System.Drawing.Color.White;
            this.lblTemplateCount.Location = new System.Drawing.Point(37, 15);
            this.lblTemplateCount.Name = "lblTemplateCount";
            this.lblTemplateCount.Size = new System.Drawing.Size(69, 20);
            this.lblTemplateCount.TabIndex = 1;
            this.lblTemplateCount.Text = "模板库(5)";
            this.lblTemplateCount.Visible = false;
            // 
            // btnVAverage
            // 
            this.btnVAverage.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_VAverage;
            this.btnVAverage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVAverage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVAverage.DisabledBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_VAverage_disabled;
            this.btnVAverage.FlatAppearance.BorderSize = 0;
            this.btnVAverage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVAverage.Location = new System.Drawing.Point(144, 3);
            this.btnVAverage.Margin = new System.Windows.Forms.Padding(0);
            this.btnVAverage.Name = "btnVAverage";
            this.btnVAverage.Size = new System.Drawing.Size(20, 20);
            this.btnVAverage.TabIndex = 13;
            this.toolTip.SetToolTip(this.btnVAverage, "垂直均分");
            this.btnVAverage.UseVisualStyleBackColor = true;
            this.btnVAverage.Click += new System.EventHandler(this.btnVAverage_Click);
            // 
            // btnHAverage
            // 
            this.btnHAverage.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_HAverage;
            this.btnHAverage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnHAverage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHAverage.DisabledBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_HAverage_disabled;
            this.btnHAverage.FlatAppearance.BorderSize = 0;
            this.btnHAverage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHAverage.Location = new System.Drawing.Point(94, 3);
            this.btnHAverage.Margin = new System.Windows.Forms.Padding(0);
            this.btnHAverage.Name = "btnHAverage";
            this.btnHAverage.Size = new System.Drawing.Size(20, 20);
            this.btnHAverage.TabIndex = 12;
            this.toolTip.SetToolTip(this.btnHAverage, "水平均分");
            this.btnHAverage.UseVisualStyleBackColor = true;
            this.btnHAverage.Click += new System.EventHandler(this.btnHAverage_Click);
            // 
            // btnAntiClockwise90
            // 
            this.btnAntiClockwise90.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_AntiClockwise;
            this.btnAntiClockwise90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAntiClockwise90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAntiClockwise90.FlatAppearance.BorderSize = 0;
            this.btnAntiClockwise90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAntiClockwise90.Location = new System.Drawing.Point(163, 119);
            this.btnAntiClockwise90.Margin = new System.Windows.Forms.Padding(0);
            this.btnAntiClockwise90.Name = "btnAntiClockwise90";
            this.btnAntiClockwise90.Size = new System.Drawing.Size(55, 25);
            this.btnAntiClockwise90.TabIndex = 54;
            this.toolTip.SetToolTip(this.btnAntiClockwise90, "逆时针旋转90°");
            this.btnAntiClockwise90.UseVisualStyleBackColor = true;
            this.btnAntiClockwise90.Click += new System.EventHandler(this.btnAntiClockwise90_Click);
            // 
            // btnClockwise90
            // 
            this.btnClockwise90.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_Clockwise;
            this.btnClockwise90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClockwise90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClockwise90.FlatAppearance.BorderSize = 0;
            this.btnClockwise90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClockwise90.Location = new System.Drawing.Point(94, 119);
            this.btnClockwise90.Margin = new System.Windows.Forms.Padding(0);
            this.btnClockwise90.Name = "btnClockwise90";
            this.btnClockwise90.Size = new System.Drawing.Size(55, 25);
            this.btnClockwise90.TabIndex = 53;
            this.toolTip.SetToolTip(this.btnClockwise90, "顺时针旋转90°");
            this.btnClockwise90.UseVisualStyleBackColor = true;
            this.btnClockwise90.Click += new System.EventHandler(this.btnClockwise90_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "图片文件|*.jpg;*.png;*.bmp";
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.tableLayoutPanelMain);
            this.panelMain.Location = new System.Drawing.Point(150, 50);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1290, 850);
            this.panelMain.TabIndex = 8;
            this.panelMain.SizeChanged += new System.EventHandler(this.panelMain_SizeChanged);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelContainer, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelTopScaleOuter, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelLeftScaleOuter, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1290, 850);
            this.tableLayoutPanelMain.TabIndex = 11;
            // 
            // panelContainer
            // 
            this.panelContainer.AutoScroll = true;
            this.panelContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.Controls.Add(this.flowLayoutPanel1);
            this.panelContainer.Controls.Add(this.tableLayoutPanelSize);
            this.panelContainer.Controls.Add(this.TabControl);
            this.panelContainer.Controls.Add(this.panelChangeCanvas);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(30, 30);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(1260, 820);
            this.panelContainer.TabIndex = 10;
            this.panelContainer.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelContainer_Scroll);
            this.panelContainer.SizeChanged += new System.EventHandler(this.panelContainer_SizeChanged);
            this.panelContainer.Click += new System.EventHandler(this.panelContainer_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new System.Drawing.Point(-196, -96);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.flowLayoutPanel1.TabIndex = 55;
            // 
            // tableLayoutPanelSize
            // 
            this.tableLayoutPanelSize.ColumnCount = 2;
            this.tableLayoutPanelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanelSize.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tableLayoutPanelSize.Controls.Add(this.flowLayoutPanel3, 0, 0);
            this.tableLayoutPanelSize.Location = new System.Drawing.Point(172, 353);
            this.tableLayoutPanelSize.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.tableLayoutPanelSize.Name = "tableLayoutPanelSize";
            this.tableLayoutPanelSize.RowCount = 1;
            this.tableLayoutPanelSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSize.Size = new System.Drawing.Size(482, 30);
            this.tableLayoutPanelSize.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblSwitchDuplexPrint);
            this.flowLayoutPanel2.Controls.Add(this.switchButtonOpenDuplexPrint);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(252, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(230, 30);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // lblSwitchDuplexPrint
            // 
            this.lblSwitchDuplexPrint.AccessibleName = "双面打印";
            this.lblSwitchDuplexPrint.AutoSize = true;
            this.lblSwitchDuplexPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSwitchDuplexPrint.Location = new System.Drawing.Point(3, 7);
            this.lblSwitchDuplexPrint.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblSwitchDuplexPrint.Name = "lblSwitchDuplexPrint";
            this.lblSwitchDuplexPrint.Size = new System.Drawing.Size(56, 17);
            this.lblSwitchDuplexPrint.TabIndex = 53;
            this.lblSwitchDuplexPrint.Text = "双面打印";
            // 
            // switchButtonOpenDuplexPrint
            // 
            this.switchButtonOpenDuplexPrint.ActionBehavior = null;
            this.switchButtonOpenDuplexPrint.ActionDataType = null;
            this.switchButtonOpenDuplexPrint.ActionDescription = null;
            this.switchButtonOpenDuplexPrint.ActionName = null;
            this.switchButtonOpenDuplexPrint.ClosedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.switchButtonOpenDuplexPrint.ClosedForeColor = System.Drawing.Color.White;
            this.switchButtonOpenDuplexPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switchButtonOpenDuplexPrint.IsOnlineOperation = false;
            this.switchButtonOpenDuplexPrint.Location = new System.Drawing.Point(65, 1);
            this.switchButtonOpenDuplexPrint.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.switchButtonOpenDuplexPrint.Name = "switchButtonOpenDuplexPrint";
            this.switchButtonOpenDuplexPrint.Opened = false;
            this.switchButtonOpenDuplexPrint.OpenedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(189)))), ((int)(((byte)(156)))));
            this.switchButtonOpenDuplexPrint.OpenedForeColor = System.Drawing.Color.White;
            this.switchButtonOpenDuplexPrint.ShowText = false;
            this.switchButtonOpenDuplexPrint.Size = new System.Drawing.Size(50, 25);
            this.switchButtonOpenDuplexPrint.TabIndex = 54;
            this.switchButtonOpenDuplexPrint.SwitchStateChanged += new System.EventHandler(this.switchButtonOpenDuplexPrint_SwitchStateChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.lblWidth);
            this.flowLayoutPanel3.Controls.Add(this.tbCanvasWidth);
            this.flowLayoutPanel3.Controls.Add(this.label16);
            this.flowLayoutPanel3.Controls.Add(this.lblHeight);
            this.flowLayoutPanel3.Controls.Add(this.tbCanvasHeight);
            this.flowLayoutPanel3.Controls.Add(this.label17);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(252, 30);
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // lblWidth
            // 
            this.lblWidth.AccessibleName = "宽";
            this.lblWidth.AutoSize = true;
            this.lblWidth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWidth.Location = new System.Drawing.Point(3, 7);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(20, 17);
            this.lblWidth.TabIndex = 49;
            this.lblWidth.Text = "宽";
            // 
            // tbCanvasWidth
            // 
            this.tbCanvasWidth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbCanvasWidth.Location = new System.Drawing.Point(26, 3);
            this.tbCanvasWidth.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tbCanvasWidth.MaxValue = ((System.Nullable<double>)(500D));
            this.tbCanvasWidth.MinValue = ((System.Nullable<double>)(1D));
            this.tbCanvasWidth.Name = "tbCanvasWidth";
            this.tbCanvasWidth.ShowBorder = false;
            this.tbCanvasWidth.Size = new System.Drawing.Size(55, 23);
            this.tbCanvasWidth.TabIndex = 50;
            this.tbCanvasWidth.TipColor = System.Drawing.SystemColors.Highlight;
            this.tbCanvasWidth.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCanvasWidth.TipText = "";
            this.tbCanvasWidth.TextChanged += new System.EventHandler(this.tbCanvasWidth_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(84, 7);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 17);
            this.label16.TabIndex = 51;
            this.label16.Text = "mm";
            // 
            // lblHeight
            // 
            this.lblHeight.AccessibleName = "高";
            this.lblHeight.AutoSize = true;
            this.lblHeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHeight.Location = new System.Drawing.Point(120, 7);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(20, 17);
            this.lblHeight.TabIndex = 52;
            this.lblHeight.Text = "高";
            // 
            // tbCanvasHeight
            // 
            this.tbCanvasHeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbCanvasHeight.Location = new System.Drawing.Point(143, 3);
            this.tbCanvasHeight.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tbCanvasHeight.MaxValue = ((System.Nullable<double>)(500D));
            this.tbCanvasHeight.MinValue = ((System.Nullable<double>)(0D));
            this.tbCanvasHeight.Name = "tbCanvasHeight";
            this.tbCanvasHeight.ShowBorder = false;
            this.tbCanvasHeight.Size = new System.Drawing.Size(55, 23);
            this.tbCanvasHeight.TabIndex = 53;
            this.tbCanvasHeight.TipColor = System.Drawing.SystemColors.Highlight;
            this.tbCanvasHeight.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCanvasHeight.TipText = "";
            this.tbCanvasHeight.TextChanged += new System.EventHandler(this.tbCanvasHeight_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.Location = new System.Drawing.Point(201, 7);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 17);
            this.label17.TabIndex = 54;
            this.label17.Text = "mm";
            // 
            // TabControl
            // 
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl.Controls.Add(this.tabPageField);
            this.TabControl.Controls.Add(this.tabPageProperties);
            this.TabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(96)))), ((int)(((byte)(107)))));
            this.TabControl.InactiveItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.TabControl.IsBottomHighlight = false;
            this.TabControl.ItemSize = new System.Drawing.Size(120, 35);
            this.TabControl.Location = new System.Drawing.Point(940, 20);
            this.TabControl.Margin = new System.Windows.Forms.Padding(0);
            this.TabControl.Name = "TabControl";
            this.TabControl.Padding = new System.Drawing.Point(0, 0);
            this.TabControl.SelectedIndex = 0;
            this.TabControl.SelectedItemBackColor = System.Drawing.Color.White;
            this.TabControl.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.TabControl.SelectedItemHighlightHeight = 3;
            this.TabControl.SelectedItemHighlightWidthSameAsTextWidth = false;
            this.TabControl.Size = new System.Drawing.Size(247, 798);
            this.TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TabControl.TabIndex = 1;
            this.TabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_Selecting);
            // 
            // tabPageField
            // 
            this.tabPageField.AccessibleName = "基本设置";
            this.tabPageField.AutoScroll = true;
            this.tabPageField.Controls.Add(this.ntbCorrectPrintOffsetX);
            this.tabPageField.Controls.Add(this.lblCorrectPrintingDeviation);
            this.tabPageField.Controls.Add(this.lblFieldTitle);
            this.tabPageField.Controls.Add(this.lblAdviseSize);
            this.tabPageField.Controls.Add(this.panelUploadBackgroundImage);
            this.tabPageField.Controls.Add(this.lblBgImg);
            this.tabPageField.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabPageField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tabPageField.Location = new System.Drawing.Point(4, 39);
            this.tabPageField.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageField.Name = "tabPageField";
            this.tabPageField.Size = new System.Drawing.Size(239, 724);
            this.tabPageField.TabIndex = 0;
            this.tabPageField.Text = "Basic Settings";
            this.tabPageField.UseVisualStyleBackColor = true;
            // 
            // ntbCorrectPrintOffsetX
            // 
            this.ntbCorrectPrintOffsetX.Location = new System.Drawing.Point(160, 200);
            this.ntbCorrectPrintOffsetX.Margin = new System.Windows.Forms.Padding(0);
            this.ntbCorrectPrintOffsetX.MaxValue = ((System.Nullable<double>)(100D));
            this.ntbCorrectPrintOffsetX.MinValue = ((System.Nullable<double>)(-100D));
            this.ntbCorrectPrintOffsetX.Name = "ntbCorrectPrintOffsetX";
            this.ntbCorrectPrintOffsetX.ShowBorder = false;
            this.ntbCorrectPrintOffsetX.Size = new System.Drawing.Size(47, 23);
            this.ntbCorrectPrintOffsetX.TabIndex = 42;
            this.ntbCorrectPrintOffsetX.TipColor = System.Drawing.SystemColors.Highlight;
            this.ntbCorrectPrintOffsetX.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ntbCorrectPrintOffsetX.TipText = "";
            // 
            // lblCorrectPrintingDeviation
            // 
            this.lblCorrectPrintingDeviation.AccessibleName = "纠正打印偏差量/mm:";
            this.lblCorrectPrintingDeviation.AutoSize = true;
            this.lblCorrectPrintingDeviation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCorrectPrintingDeviation.Location = new System.Drawing.Point(4, 203);
            this.lblCorrectPrintingDeviation.Name = "lblCorrectPrintingDeviation";
            this.lblCorrectPrintingDeviation.Size = new System.Drawing.Size(125, 17);
            this.lblCorrectPrintingDeviation.TabIndex = 4;
            this.lblCorrectPrintingDeviation.Text = "纠正打印偏差量/mm:";
            // 
            // lblFieldTitle
            // 
            this.lblFieldTitle.AccessibleName = "字段：";
            this.lblFieldTitle.AutoSize = true;
            this.lblFieldTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFieldTitle.Location = new System.Drawing.Point(4, 235);
            this.lblFieldTitle.Name = "lblFieldTitle";
            this.lblFieldTitle.Size = new System.Drawing.Size(44, 17);
            this.lblFieldTitle.TabIndex = 3;
            this.lblFieldTitle.Text = "字段：";
            // 
            // lblAdviseSize
            // 
            this.lblAdviseSize.AccessibleName = "建议尺寸：95x130mm";
            this.lblAdviseSize.AutoSize = true;
            this.lblAdviseSize.ForeColor = System.Drawing.Color.Gray;
            this.lblAdviseSize.Location = new System.Drawing.Point(15, 166);
            this.lblAdviseSize.Name = "lblAdviseSize";
            this.lblAdviseSize.Size = new System.Drawing.Size(131, 17);
            this.lblAdviseSize.TabIndex = 2;
            this.lblAdviseSize.Text = "建议尺寸：95x130mm";
            // 
            // panelUploadBackgroundImage
            // 
            this.panelUploadBackgroundImage.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Dashed;
            this.panelUploadBackgroundImage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelUploadBackgroundImage.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.panelUploadBackgroundImage.Controls.Add(this.ucImagePreviewEditLayer);
            this.panelUploadBackgroundImage.Controls.Add(this.picUploadBackgroundImage);
            this.panelUploadBackgroundImage.Controls.Add(this.lblUploadBackgroundImage);
            this.panelUploadBackgroundImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelUploadBackgroundImage.Location = new System.Drawing.Point(18, 37);
            this.panelUploadBackgroundImage.Margin = new System.Windows.Forms.Padding(0);
            this.panelUploadBackgroundImage.Name = "panelUploadBackgroundImage";
            this.panelUploadBackgroundImage.Size = new System.Drawing.Size(210, 120);
            this.panelUploadBackgroundImage.TabIndex = 1;
            this.panelUploadBackgroundImage.ViewImage = null;
            this.panelUploadBackgroundImage.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelUploadBackgroundImage.SizeChanged += new System.EventHandler(this.panelUploadBackgroundImage_SizeChanged);
            this.panelUploadBackgroundImage.Click += new System.EventHandler(this.picUploadBackgroundImage_Click);
            // 
            // ucImagePreviewEditLayer
            // 
            this.ucImagePreviewEditLayer.Alpha = 204;
            this.ucImagePreviewEditLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucImagePreviewEditLayer.BackColor = System.Drawing.Color.Black;
            this.ucImagePreviewEditLayer.HideImage = false;
            this.ucImagePreviewEditLayer.Location = new System.Drawing.Point(0, 95);
            this.ucImagePreviewEditLayer.Margin = new System.Windows.Forms.Padding(0);
            this.ucImagePreviewEditLayer.Name = "ucImagePreviewEditLayer";
            this.ucImagePreviewEditLayer.Size = new System.Drawing.Size(210, 25);
            this.ucImagePreviewEditLayer.TabIndex = 3;
            this.ucImagePreviewEditLayer.Visible = false;
            this.ucImagePreviewEditLayer.Deleting += new System.EventHandler(this.ucImagePreviewEditLayer_Deleting);
            this.ucImagePreviewEditLayer.ViewImageStateChanged += new System.EventHandler(this.ucImagePreviewEditLayer_ViewImageStateChanged);
            // 
            // picUploadBackgroundImage
            // 
            this.picUploadBackgroundImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picUploadBackgroundImage.Image = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_Add26x26;
            this.picUploadBackgroundImage.Location = new System.Drawing.Point(93, 31);
            this.picUploadBackgroundImage.Margin = new System.Windows.Forms.Padding(0);
            this.picUploadBackgroundImage.Name = "picUploadBackgroundImage";
            this.picUploadBackgroundImage.Size = new System.Drawing.Size(26, 26);
            this.picUploadBackgroundImage.TabIndex = 2;
            this.picUploadBackgroundImage.TabStop = false;
            this.picUploadBackgroundImage.Click += new System.EventHandler(this.picUploadBackgroundImage_Click);
            // 
            // lblUploadBackgroundImage
            // 
            this.lblUploadBackgroundImage.AccessibleName = "上传背景图片";
            this.lblUploadBackgroundImage.Location = new System.Drawing.Point(10, 58);
            this.lblUploadBackgroundImage.Name = "lblUploadBackgroundImage";
            this.lblUploadBackgroundImage.Size = new System.Drawing.Size(190, 23);
            this.lblUploadBackgroundImage.TabIndex = 1;
            this.lblUploadBackgroundImage.Text = "上传背景图片";
            this.lblUploadBackgroundImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUploadBackgroundImage.Click += new System.EventHandler(this.picUploadBackgroundImage_Click);
            // 
            // lblBgImg
            // 
            this.lblBgImg.AccessibleName = "背景：";
            this.lblBgImg.AutoSize = true;
            this.lblBgImg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBgImg.Location = new System.Drawing.Point(4, 12);
            this.lblBgImg.Name = "lblBgImg";
            this.lblBgImg.Size = new System.Drawing.Size(44, 17);
            this.lblBgImg.TabIndex = 0;
            this.lblBgImg.Text = "背景：";
            // 
            // tabPageProperties
            // 
            this.tabPageProperties.AccessibleName = "属性设置";
            this.tabPageProperties.Controls.Add(this.panelAverage);
            this.tabPageProperties.Controls.Add(this.panelAlign);
            this.tabPageProperties.Controls.Add(this.panelSingleOperateArea);
            this.tabPageProperties.Controls.Add(this.panelSpiltLine);
            this.tabPageProperties.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabPageProperties.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tabPageProperties.Location = new System.Drawing.Point(4, 39);
            this.tabPageProperties.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageProperties.Name = "tabPageProperties";
            this.tabPageProperties.Size = new System.Drawing.Size(239, 755);
            this.tabPageProperties.TabIndex = 1;
            this.tabPageProperties.Text = "Attribute Settings";
            this.tabPageProperties.UseVisualStyleBackColor = true;
            // 
            // panelAverage
            // 
            this.panelAverage.Controls.Add(this.lblEquidistant);
            this.panelAverage.Controls.Add(this.btnVAverage);
            this.panelAverage.Controls.Add(this.btnHAverage);
            this.panelAverage.Location = new System.Drawing.Point(1, 96);
            this.panelAverage.Name = "panelAverage";
            this.panelAverage.Size = new System.Drawing.Size(235, 38);
            this.panelAverage.TabIndex = 14;
            // 
            // lblEquidistant
            // 
            this.lblEquidistant.AccessibleName = "均分";
            this.lblEquidistant.AutoSize = true;
            this.lblEquidistant.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblEquidistant.Location = new System.Drawing.Point(6, 3);
            this.lblEquidistant.Name = "lblEquidistant";
            this.lblEquidistant.Size = new System.Drawing.Size(48, 17);
            this.lblEquidistant.TabIndex = 11;
            this.lblEquidistant.Text = "均分 ：";
            // 
            // panelAlign
            // 
            this.panelAlign.Controls.Add(this.lblAlignment);
            this.panelAlign.Controls.Add(this.btnAlignRight);
            this.panelAlign.Controls.Add(this.btnAlignVCenter);
            this.panelAlign.Controls.Add(this.btnAlignLeft);
            this.panelAlign.Controls.Add(this.btnAlignBottom);
            this.panelAlign.Controls.Add(this.btnAlignHorizontalCenter);
            this.panelAlign.Controls.Add(this.btnAlignTop);
            this.panelAlign.Location = new System.Drawing.Point(1, 0);
            this.panelAlign.Name = "panelAlign";
            this.panelAlign.Size = new System.Drawing.Size(235, 96);
            this.panelAlign.TabIndex = 13;
            // 
            // lblAlignment
            // 
            this.lblAlignment.AccessibleName = "对齐";
            this.lblAlignment.AutoSize = true;
            this.lblAlignment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAlignment.Location = new System.Drawing.Point(8, 20);
            this.lblAlignment.Name = "lblAlignment";
            this.lblAlignment.Size = new System.Drawing.Size(39, 17);
            this.lblAlignment.TabIndex = 8;
            this.lblAlignment.Text = "对齐 :";
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_AlignRight;
            this.btnAlignRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlignRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignRight.FlatAppearance.BorderSize = 0;
            this.btnAlignRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignRight.Location = new System.Drawing.Point(195, 56);
            this.btnAlignRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Size = new System.Drawing.Size(20, 20);
            this.btnAlignRight.TabIndex = 14;
            this.btnAlignRight.UseVisualStyleBackColor = true;
            this.btnAlignRight.Click += new System.EventHandler(this.btnAlignRight_Click);
            // 
            // btnAlignVCenter
            // 
            this.btnAlignVCenter.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_AlignVCenter;
            this.btnAlignVCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlignVCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignVCenter.FlatAppearance.BorderSize = 0;
            this.btnAlignVCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignVCenter.Location = new System.Drawing.Point(144, 56);
            this.btnAlignVCenter.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlignVCenter.Name = "btnAlignVCenter";
            this.btnAlignVCenter.Size = new System.Drawing.Size(20, 20);
            this.btnAlignVCenter.TabIndex = 13;
            this.btnAlignVCenter.UseVisualStyleBackColor = true;
            this.btnAlignVCenter.Click += new System.EventHandler(this.btnAlignVCenter_Click);
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_AlignLeft;
            this.btnAlignLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlignLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignLeft.FlatAppearance.BorderSize = 0;
            this.btnAlignLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignLeft.Location = new System.Drawing.Point(94, 56);
            this.btnAlignLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Size = new System.Drawing.Size(20, 20);
            this.btnAlignLeft.TabIndex = 12;
            this.btnAlignLeft.UseVisualStyleBackColor = true;
            this.btnAlignLeft.Click += new System.EventHandler(this.btnAlignLeft_Click);
            // 
            // btnAlignBottom
            // 
            this.btnAlignBottom.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_AlignBottom;
            this.btnAlignBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlignBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignBottom.FlatAppearance.BorderSize = 0;
            this.btnAlignBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignBottom.Location = new System.Drawing.Point(195, 20);
            this.btnAlignBottom.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlignBottom.Name = "btnAlignBottom";
            this.btnAlignBottom.Size = new System.Drawing.Size(20, 20);
            this.btnAlignBottom.TabIndex = 11;
            this.btnAlignBottom.UseVisualStyleBackColor = true;
            this.btnAlignBottom.Click += new System.EventHandler(this.btnAlignBottom_Click);
            // 
            // btnAlignHorizontalCenter
            // 
            this.btnAlignHorizontalCenter.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_AlignHCenter;
            this.btnAlignHorizontalCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlignHorizontalCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignHorizontalCenter.FlatAppearance.BorderSize = 0;
            this.btnAlignHorizontalCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignHorizontalCenter.Location = new System.Drawing.Point(144, 20);
            this.btnAlignHorizontalCenter.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlignHorizontalCenter.Name = "btnAlignHorizontalCenter";
            this.btnAlignHorizontalCenter.Size = new System.Drawing.Size(20, 20);
            this.btnAlignHorizontalCenter.TabIndex = 10;
            this.btnAlignHorizontalCenter.UseVisualStyleBackColor = true;
            this.btnAlignHorizontalCenter.Click += new System.EventHandler(this.btnAlignHorizontalCenter_Click);
            // 
            // btnAlignTop
            // 
            this.btnAlignTop.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_AlignTop;
            this.btnAlignTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAlignTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignTop.FlatAppearance.BorderSize = 0;
            this.btnAlignTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignTop.Location = new System.Drawing.Point(94, 20);
            this.btnAlignTop.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlignTop.Name = "btnAlignTop";
            this.btnAlignTop.Size = new System.Drawing.Size(20, 20);
            this.btnAlignTop.TabIndex = 9;
            this.btnAlignTop.UseVisualStyleBackColor = true;
            this.btnAlignTop.Click += new System.EventHandler(this.btnAlignTop_Click);
            // 
            // panelSingleOperateArea
            // 
            this.panelSingleOperateArea.Controls.Add(this.autoDrawBorderPanel6);
            this.panelSingleOperateArea.Controls.Add(this.autoDrawBorderPanel3);
            this.panelSingleOperateArea.Controls.Add(this.autoDrawBorderPanel4);
            this.panelSingleOperateArea.Controls.Add(this.flowPanel1);
            this.panelSingleOperateArea.Controls.Add(this.autoDrawBorderPanel5);
            this.panelSingleOperateArea.Controls.Add(this.panelSpiltLine2);
            this.panelSingleOperateArea.Controls.Add(this.btnAntiClockwise90);
            this.panelSingleOperateArea.Controls.Add(this.btnClockwise90);
            this.panelSingleOperateArea.Controls.Add(this.lblCounterclockwise);
            this.panelSingleOperateArea.Controls.Add(this.lblClockwise);
            this.panelSingleOperateArea.Controls.Add(this.lblRotate);
            this.panelSingleOperateArea.Controls.Add(this.lblEleHeight);
            this.panelSingleOperateArea.Controls.Add(this.lblEleWidth);
            this.panelSingleOperateArea.Controls.Add(this.lblSize);
            this.panelSingleOperateArea.Controls.Add(this.label7);
            this.panelSingleOperateArea.Controls.Add(this.label6);
            this.panelSingleOperateArea.Controls.Add(this.lblPosition);
            this.panelSingleOperateArea.Location = new System.Drawing.Point(1, 142);
            this.panelSingleOperateArea.Name = "panelSingleOperateArea";
            this.panelSingleOperateArea.Size = new System.Drawing.Size(235, 610);
            this.panelSingleOperateArea.TabIndex = 12;
            // 
            // autoDrawBorderPanel6
            // 
            this.autoDrawBorderPanel6.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel6.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel6.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel6.Controls.Add(this.tbHeight);
            this.autoDrawBorderPanel6.Location = new System.Drawing.Point(163, 64);
            this.autoDrawBorderPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel6.Name = "autoDrawBorderPanel6";
            this.autoDrawBorderPanel6.Size = new System.Drawing.Size(63, 25);
            this.autoDrawBorderPanel6.TabIndex = 65;
            this.autoDrawBorderPanel6.ViewImage = null;
            this.autoDrawBorderPanel6.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHeight
            // 
            this.tbHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbHeight.Location = new System.Drawing.Point(4, 7);
            this.tbHeight.Margin = new System.Windows.Forms.Padding(0);
            this.tbHeight.MaxValue = ((System.Nullable<double>)(1000D));
            this.tbHeight.MinValue = ((System.Nullable<double>)(1D));
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.ShowBorder = false;
            this.tbHeight.Size = new System.Drawing.Size(55, 16);
            this.tbHeight.TabIndex = 47;
            this.tbHeight.TipColor = System.Drawing.SystemColors.Highlight;
            this.tbHeight.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHeight.TipText = "";
            this.tbHeight.TextChanged += new System.EventHandler(this.tbHeight_TextChanged);
            // 
            // autoDrawBorderPanel3
            // 
            this.autoDrawBorderPanel3.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel3.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel3.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel3.Controls.Add(this.tbY);
            this.autoDrawBorderPanel3.Location = new System.Drawing.Point(163, 15);
            this.autoDrawBorderPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel3.Name = "autoDrawBorderPanel3";
            this.autoDrawBorderPanel3.Size = new System.Drawing.Size(63, 25);
            this.autoDrawBorderPanel3.TabIndex = 65;
            this.autoDrawBorderPanel3.ViewImage = null;
            this.autoDrawBorderPanel3.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbY
            // 
            this.tbY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbY.Location = new System.Drawing.Point(4, 5);
            this.tbY.Margin = new System.Windows.Forms.Padding(0);
            this.tbY.MaxValue = ((System.Nullable<double>)(1000D));
            this.tbY.MinValue = ((System.Nullable<double>)(0D));
            this.tbY.Name = "tbY";
            this.tbY.ShowBorder = false;
            this.tbY.Size = new System.Drawing.Size(55, 16);
            this.tbY.TabIndex = 42;
            this.tbY.TipColor = System.Drawing.SystemColors.Highlight;
            this.tbY.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbY.TipText = "";
            this.tbY.TextChanged += new System.EventHandler(this.tbY_TextChanged);
            // 
            // autoDrawBorderPanel4
            // 
            this.autoDrawBorderPanel4.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel4.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel4.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel4.Controls.Add(this.tbWidth);
            this.autoDrawBorderPanel4.Location = new System.Drawing.Point(94, 64);
            this.autoDrawBorderPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel4.Name = "autoDrawBorderPanel4";
            this.autoDrawBorderPanel4.Size = new System.Drawing.Size(63, 25);
            this.autoDrawBorderPanel4.TabIndex = 64;
            this.autoDrawBorderPanel4.ViewImage = null;
            this.autoDrawBorderPanel4.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbWidth
            // 
            this.tbWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbWidth.Location = new System.Drawing.Point(4, 6);
            this.tbWidth.Margin = new System.Windows.Forms.Padding(0);
            this.tbWidth.MaxValue = ((System.Nullable<double>)(1000D));
            this.tbWidth.MinValue = ((System.Nullable<double>)(1D));
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.ShowBorder = false;
            this.tbWidth.Size = new System.Drawing.Size(55, 16);
            this.tbWidth.TabIndex = 46;
            this.tbWidth.TipColor = System.Drawing.SystemColors.Highlight;
            this.tbWidth.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbWidth.TipText = "";
            this.tbWidth.TextChanged += new System.EventHandler(this.tbWidth_TextChanged);
            // 
            // flowPanel1
            // 
            this.flowPanel1.Controls.Add(this.panelFontArea);
            this.flowPanel1.Controls.Add(this.panelExtendUrl);
            this.flowPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel1.Location = new System.Drawing.Point(0, 175);
            this.flowPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowPanel1.Name = "flowPanel1";
            this.flowPanel1.Size = new System.Drawing.Size(235, 435);
            this.flowPanel1.TabIndex = 56;
            // 
            // panelFontArea
            // 
            this.panelFontArea.Controls.Add(this.autoDrawBorderPanel2);
            this.panelFontArea.Controls.Add(this.btnTextAlignTopRight);
            this.panelFontArea.Controls.Add(this.btnTextAlignBottomLeft);
            this.panelFontArea.Controls.Add(this.btnTextAlignRightBottom);
            this.panelFontArea.Controls.Add(this.btnTextAlignLeftTop);
            this.panelFontArea.Controls.Add(this.switchButtonFontAutoSize);
            this.panelFontArea.Controls.Add(this.pbTips);
            this.panelFontArea.Controls.Add(this.lblMinFountSize);
            this.panelFontArea.Controls.Add(this.ntbMinFontSize);
            this.panelFontArea.Controls.Add(this.panelCustomeText);
            this.panelFontArea.Controls.Add(this.lblAutoFontSize);
            this.panelFontArea.Controls.Add(this.btnTextAlignRight);
            this.panelFontArea.Controls.Add(this.btnTextAlignCenter);
            this.panelFontArea.Controls.Add(this.btnTextAlignLeft);
            this.panelFontArea.Controls.Add(this.btnFontUnderLine);
            this.panelFontArea.Controls.Add(this.btnFontItalic);
            this.panelFontArea.Controls.Add(this.btnFontBold);
            this.panelFontArea.Controls.Add(this.ntbFontSize);
            this.panelFontArea.Controls.Add(this.btnFontColor);
            this.panelFontArea.Controls.Add(this.lblTextStyle);
            this.panelFontArea.Location = new System.Drawing.Point(0, 0);
            this.panelFontArea.Margin = new System.Windows.Forms.Padding(0);
            this.panelFontArea.Name = "panelFontArea";
            this.panelFontArea.Size = new System.Drawing.Size(235, 275);
            this.panelFontArea.TabIndex = 60;
            // 
            // autoDrawBorderPanel2
            // 
            this.autoDrawBorderPanel2.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel2.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel2.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel2.Controls.Add(this.cbFont);
            this.autoDrawBorderPanel2.Location = new System.Drawing.Point(14, 26);
            this.autoDrawBorderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel2.Name = "autoDrawBorderPanel2";
            this.autoDrawBorderPanel2.Size = new System.Drawing.Size(176, 33);
            this.autoDrawBorderPanel2.TabIndex = 62;
            this.autoDrawBorderPanel2.ViewImage = null;
            this.autoDrawBorderPanel2.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbFont
            // 
            this.cbFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFont.FormattingEnabled = true;
            this.cbFont.Location = new System.Drawing.Point(4, 4);
            this.cbFont.Name = "cbFont";
            this.cbFont.Size = new System.Drawing.Size(166, 25);
            this.cbFont.TabIndex = 67;
            this.cbFont.SelectedIndexChanged += new System.EventHandler(this.cbFont_SelectedIndexChanged);
            // 
            // btnTextAlignTopRight
            // 
            this.btnTextAlignTopRight.ActionBehavior = null;
            this.btnTextAlignTopRight.ActionDataType = null;
            this.btnTextAlignTopRight.ActionDescription = null;
            this.btnTextAlignTopRight.ActionName = null;
            this.btnTextAlignTopRight.AutoBorderColor = false;
            this.btnTextAlignTopRight.BackColor = System.Drawing.Color.White;
            this.btnTextAlignTopRight.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_topright;
            this.btnTextAlignTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTextAlignTopRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTextAlignTopRight.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTextAlignTopRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextAlignTopRight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTextAlignTopRight.IsOnlineOperation = false;
            this.btnTextAlignTopRight.Location = new System.Drawing.Point(68, 128);
            this.btnTextAlignTopRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnTextAlignTopRight.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnTextAlignTopRight.MouseEnterBackgroundImage = null;
            this.btnTextAlignTopRight.MouseEnterFont = null;
            this.btnTextAlignTopRight.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignTopRight.Name = "btnTextAlignTopRight";
            this.btnTextAlignTopRight.NotSupportBackgroundImage = null;
            this.btnTextAlignTopRight.NotSupportFont = null;
            this.btnTextAlignTopRight.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignTopRight.NotSupportLanClientModel = false;
            this.btnTextAlignTopRight.NotSupportOfflineModel = false;
            this.btnTextAlignTopRight.NotSupportPartialClientModel = false;
            this.btnTextAlignTopRight.Selectable = false;
            this.btnTextAlignTopRight.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnTextAlignTopRight.SelectedStateBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_selected_topright;
            this.btnTextAlignTopRight.SelectedStateFont = null;
            this.btnTextAlignTopRight.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignTopRight.SelectedStateImage = null;
            this.btnTextAlignTopRight.SelectGroupName = "TextAlign";
            this.btnTextAlignTopRight.Size = new System.Drawing.Size(44, 25);
            this.btnTextAlignTopRight.TabIndex = 80;
            this.btnTextAlignTopRight.ToolTipText = null;
            this.btnTextAlignTopRight.UseVisualStyleBackColor = false;
            this.btnTextAlignTopRight.Click += new System.EventHandler(this.btnTextAlignTopRight_Click);
            // 
            // btnTextAlignBottomLeft
            // 
            this.btnTextAlignBottomLeft.ActionBehavior = null;
            this.btnTextAlignBottomLeft.ActionDataType = null;
            this.btnTextAlignBottomLeft.ActionDescription = null;
            this.btnTextAlignBottomLeft.ActionName = null;
            this.btnTextAlignBottomLeft.AutoBorderColor = false;
            this.btnTextAlignBottomLeft.BackColor = System.Drawing.Color.White;
            this.btnTextAlignBottomLeft.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_bottomeleft;
            this.btnTextAlignBottomLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTextAlignBottomLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTextAlignBottomLeft.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTextAlignBottomLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextAlignBottomLeft.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTextAlignBottomLeft.IsOnlineOperation = false;
            this.btnTextAlignBottomLeft.Location = new System.Drawing.Point(16, 128);
            this.btnTextAlignBottomLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnTextAlignBottomLeft.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnTextAlignBottomLeft.MouseEnterBackgroundImage = null;
            this.btnTextAlignBottomLeft.MouseEnterFont = null;
            this.btnTextAlignBottomLeft.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignBottomLeft.Name = "btnTextAlignBottomLeft";
            this.btnTextAlignBottomLeft.NotSupportBackgroundImage = null;
            this.btnTextAlignBottomLeft.NotSupportFont = null;
            this.btnTextAlignBottomLeft.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignBottomLeft.NotSupportLanClientModel = false;
            this.btnTextAlignBottomLeft.NotSupportOfflineModel = false;
            this.btnTextAlignBottomLeft.NotSupportPartialClientModel = false;
            this.btnTextAlignBottomLeft.Selectable = false;
            this.btnTextAlignBottomLeft.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnTextAlignBottomLeft.SelectedStateBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_selected_bottomleft;
            this.btnTextAlignBottomLeft.SelectedStateFont = null;
            this.btnTextAlignBottomLeft.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignBottomLeft.SelectedStateImage = null;
            this.btnTextAlignBottomLeft.SelectGroupName = "TextAlign";
            this.btnTextAlignBottomLeft.Size = new System.Drawing.Size(44, 25);
            this.btnTextAlignBottomLeft.TabIndex = 79;
            this.btnTextAlignBottomLeft.ToolTipText = null;
            this.btnTextAlignBottomLeft.UseVisualStyleBackColor = false;
            this.btnTextAlignBottomLeft.Click += new System.EventHandler(this.btnTextAlignBottomLeft_Click);
            // 
            // btnTextAlignRightBottom
            // 
            this.btnTextAlignRightBottom.ActionBehavior = null;
            this.btnTextAlignRightBottom.ActionDataType = null;
            this.btnTextAlignRightBottom.ActionDescription = null;
            this.btnTextAlignRightBottom.ActionName = null;
            this.btnTextAlignRightBottom.AutoBorderColor = false;
            this.btnTextAlignRightBottom.BackColor = System.Drawing.Color.White;
            this.btnTextAlignRightBottom.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_bottomright;
            this.btnTextAlignRightBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTextAlignRightBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTextAlignRightBottom.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTextAlignRightBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextAlignRightBottom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTextAlignRightBottom.IsOnlineOperation = false;
            this.btnTextAlignRightBottom.Location = new System.Drawing.Point(121, 128);
            this.btnTextAlignRightBottom.Margin = new System.Windows.Forms.Padding(0);
            this.btnTextAlignRightBottom.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnTextAlignRightBottom.MouseEnterBackgroundImage = null;
            this.btnTextAlignRightBottom.MouseEnterFont = null;
            this.btnTextAlignRightBottom.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignRightBottom.Name = "btnTextAlignRightBottom";
            this.btnTextAlignRightBottom.NotSupportBackgroundImage = null;
            this.btnTextAlignRightBottom.NotSupportFont = null;
            this.btnTextAlignRightBottom.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignRightBottom.NotSupportLanClientModel = false;
            this.btnTextAlignRightBottom.NotSupportOfflineModel = false;
            this.btnTextAlignRightBottom.NotSupportPartialClientModel = false;
            this.btnTextAlignRightBottom.Selectable = false;
            this.btnTextAlignRightBottom.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnTextAlignRightBottom.SelectedStateBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_selected_botoomright;
            this.btnTextAlignRightBottom.SelectedStateFont = null;
            this.btnTextAlignRightBottom.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignRightBottom.SelectedStateImage = null;
            this.btnTextAlignRightBottom.SelectGroupName = "TextAlign";
            this.btnTextAlignRightBottom.Size = new System.Drawing.Size(44, 25);
            this.btnTextAlignRightBottom.TabIndex = 78;
            this.btnTextAlignRightBottom.ToolTipText = null;
            this.btnTextAlignRightBottom.UseVisualStyleBackColor = false;
            this.btnTextAlignRightBottom.Click += new System.EventHandler(this.btnTextAlignRightBottom_Click);
            // 
            // btnTextAlignLeftTop
            // 
            this.btnTextAlignLeftTop.ActionBehavior = null;
            this.btnTextAlignLeftTop.ActionDataType = null;
            this.btnTextAlignLeftTop.ActionDescription = null;
            this.btnTextAlignLeftTop.ActionName = null;
            this.btnTextAlignLeftTop.AutoBorderColor = false;
            this.btnTextAlignLeftTop.BackColor = System.Drawing.Color.White;
            this.btnTextAlignLeftTop.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_topleft;
            this.btnTextAlignLeftTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTextAlignLeftTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTextAlignLeftTop.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTextAlignLeftTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextAlignLeftTop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTextAlignLeftTop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnTextAlignLeftTop.IsOnlineOperation = false;
            this.btnTextAlignLeftTop.Location = new System.Drawing.Point(15, 95);
            this.btnTextAlignLeftTop.Margin = new System.Windows.Forms.Padding(0);
            this.btnTextAlignLeftTop.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeftTop.MouseEnterBackgroundImage = null;
            this.btnTextAlignLeftTop.MouseEnterFont = null;
            this.btnTextAlignLeftTop.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeftTop.Name = "btnTextAlignLeftTop";
            this.btnTextAlignLeftTop.NotSupportBackgroundImage = null;
            this.btnTextAlignLeftTop.NotSupportFont = null;
            this.btnTextAlignLeftTop.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeftTop.NotSupportLanClientModel = false;
            this.btnTextAlignLeftTop.NotSupportOfflineModel = false;
            this.btnTextAlignLeftTop.NotSupportPartialClientModel = false;
            this.btnTextAlignLeftTop.Selectable = false;
            this.btnTextAlignLeftTop.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnTextAlignLeftTop.SelectedStateBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_selected_topleft;
            this.btnTextAlignLeftTop.SelectedStateFont = null;
            this.btnTextAlignLeftTop.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeftTop.SelectedStateImage = null;
            this.btnTextAlignLeftTop.SelectGroupName = "TextAlign";
            this.btnTextAlignLeftTop.Size = new System.Drawing.Size(44, 25);
            this.btnTextAlignLeftTop.TabIndex = 77;
            this.btnTextAlignLeftTop.ToolTipText = null;
            this.btnTextAlignLeftTop.UseVisualStyleBackColor = false;
            this.btnTextAlignLeftTop.Click += new System.EventHandler(this.btnTextAlignLeftTop_Click);
            // 
            // switchButtonFontAutoSize
            // 
            this.switchButtonFontAutoSize.ActionBehavior = null;
            this.switchButtonFontAutoSize.ActionDataType = null;
            this.switchButtonFontAutoSize.ActionDescription = null;
            this.switchButtonFontAutoSize.ActionName = null;
            this.switchButtonFontAutoSize.BackColor = System.Drawing.Color.White;
            this.switchButtonFontAutoSize.ClosedBackColor = System.Drawing.SystemColors.GrayText;
            this.switchButtonFontAutoSize.ClosedForeColor = System.Drawing.Color.White;
            this.switchButtonFontAutoSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switchButtonFontAutoSize.IsOnlineOperation = false;
            this.switchButtonFontAutoSize.Location = new System.Drawing.Point(140, 157);
            this.switchButtonFontAutoSize.Margin = new System.Windows.Forms.Padding(0);
            this.switchButtonFontAutoSize.Name = "switchButtonFontAutoSize";
            this.switchButtonFontAutoSize.Opened = false;
            this.switchButtonFontAutoSize.OpenedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(189)))), ((int)(((byte)(156)))));
            this.switchButtonFontAutoSize.OpenedForeColor = System.Drawing.Color.White;
            this.switchButtonFontAutoSize.ShowText = false;
            this.switchButtonFontAutoSize.Size = new System.Drawing.Size(50, 25);
            this.switchButtonFontAutoSize.TabIndex = 56;
            // 
            // pbTips
            // 
            this.pbTips.Image = ((System.Drawing.Image)(resources.GetObject("pbTips.Image")));
            this.pbTips.Location = new System.Drawing.Point(197, 197);
            this.pbTips.Name = "pbTips";
            this.pbTips.Size = new System.Drawing.Size(20, 20);
            this.pbTips.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTips.TabIndex = 76;
            this.pbTips.TabStop = false;
            // 
            // lblMinFountSize
            // 
            this.lblMinFountSize.AccessibleName = "文本内容";
            this.lblMinFountSize.AutoSize = true;
            this.lblMinFountSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinFountSize.Location = new System.Drawing.Point(11, 199);
            this.lblMinFountSize.Name = "lblMinFountSize";
            this.lblMinFountSize.Size = new System.Drawing.Size(72, 17);
            this.lblMinFountSize.TabIndex = 49;
            this.lblMinFountSize.Text = "最小字号 ：";
            // 
            // ntbMinFontSize
            // 
            this.ntbMinFontSize.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ntbMinFontSize.Location = new System.Drawing.Point(88, 195);
            this.ntbMinFontSize.Margin = new System.Windows.Forms.Padding(0);
            this.ntbMinFontSize.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.ntbMinFontSize.Name = "ntbMinFontSize";
            this.ntbMinFontSize.Size = new System.Drawing.Size(102, 25);
            this.ntbMinFontSize.TabIndex = 69;
            this.ntbMinFontSize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // panelCustomeText
            // 
            this.panelCustomeText.Controls.Add(this.lblText);
            this.panelCustomeText.Controls.Add(this.autoDrawBorderPanel1);
            this.panelCustomeText.Location = new System.Drawing.Point(4, 231);
            this.panelCustomeText.Name = "panelCustomeText";
            this.panelCustomeText.Size = new System.Drawing.Size(225, 38);
            this.panelCustomeText.TabIndex = 75;
            this.panelCustomeText.Visible = false;
            // 
            // lblText
            // 
            this.lblText.AccessibleName = "文本内容";
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblText.Location = new System.Drawing.Point(7, 10);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(72, 17);
            this.lblText.TabIndex = 47;
            this.lblText.Text = "文本内容 ：";
            // 
            // autoDrawBorderPanel1
            // 
            this.autoDrawBorderPanel1.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel1.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel1.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel1.Controls.Add(this.tbCustomeText);
            this.autoDrawBorderPanel1.Location = new System.Drawing.Point(84, 3);
            this.autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            this.autoDrawBorderPanel1.Size = new System.Drawing.Size(138, 30);
            this.autoDrawBorderPanel1.TabIndex = 61;
            this.autoDrawBorderPanel1.ViewImage = null;
            this.autoDrawBorderPanel1.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbCustomeText
            // 
            this.tbCustomeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCustomeText.Location = new System.Drawing.Point(7, 7);
            this.tbCustomeText.Margin = new System.Windows.Forms.Padding(0);
            this.tbCustomeText.Name = "tbCustomeText";
            this.tbCustomeText.Size = new System.Drawing.Size(123, 16);
            this.tbCustomeText.TabIndex = 48;
            this.tbCustomeText.TextChanged += new System.EventHandler(this.tbCustomeText_TextChanged);
            // 
            // lblAutoFontSize
            // 
            this.lblAutoFontSize.AccessibleName = "文字大小自适应";
            this.lblAutoFontSize.AutoSize = true;
            this.lblAutoFontSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAutoFontSize.Location = new System.Drawing.Point(11, 162);
            this.lblAutoFontSize.Name = "lblAutoFontSize";
            this.lblAutoFontSize.Size = new System.Drawing.Size(108, 17);
            this.lblAutoFontSize.TabIndex = 49;
            this.lblAutoFontSize.Text = "文字大小自适应 ：";
            // 
            // btnTextAlignRight
            // 
            this.btnTextAlignRight.ActionBehavior = null;
            this.btnTextAlignRight.ActionDataType = null;
            this.btnTextAlignRight.ActionDescription = null;
            this.btnTextAlignRight.ActionName = null;
            this.btnTextAlignRight.AutoBorderColor = false;
            this.btnTextAlignRight.BackColor = System.Drawing.Color.White;
            this.btnTextAlignRight.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_right;
            this.btnTextAlignRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTextAlignRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTextAlignRight.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTextAlignRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextAlignRight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTextAlignRight.IsOnlineOperation = false;
            this.btnTextAlignRight.Location = new System.Drawing.Point(175, 95);
            this.btnTextAlignRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnTextAlignRight.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnTextAlignRight.MouseEnterBackgroundImage = null;
            this.btnTextAlignRight.MouseEnterFont = null;
            this.btnTextAlignRight.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignRight.Name = "btnTextAlignRight";
            this.btnTextAlignRight.NotSupportBackgroundImage = null;
            this.btnTextAlignRight.NotSupportFont = null;
            this.btnTextAlignRight.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignRight.NotSupportLanClientModel = false;
            this.btnTextAlignRight.NotSupportOfflineModel = false;
            this.btnTextAlignRight.NotSupportPartialClientModel = false;
            this.btnTextAlignRight.Selectable = false;
            this.btnTextAlignRight.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnTextAlignRight.SelectedStateBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_selected_right;
            this.btnTextAlignRight.SelectedStateFont = null;
            this.btnTextAlignRight.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignRight.SelectedStateImage = null;
            this.btnTextAlignRight.SelectGroupName = "TextAlign";
            this.btnTextAlignRight.Size = new System.Drawing.Size(44, 25);
            this.btnTextAlignRight.TabIndex = 74;
            this.btnTextAlignRight.ToolTipText = null;
            this.btnTextAlignRight.UseVisualStyleBackColor = false;
            this.btnTextAlignRight.Click += new System.EventHandler(this.btnTextAlignRight_Click);
            // 
            // btnTextAlignCenter
            // 
            this.btnTextAlignCenter.ActionBehavior = null;
            this.btnTextAlignCenter.ActionDataType = null;
            this.btnTextAlignCenter.ActionDescription = null;
            this.btnTextAlignCenter.ActionName = null;
            this.btnTextAlignCenter.AutoBorderColor = false;
            this.btnTextAlignCenter.BackColor = System.Drawing.Color.White;
            this.btnTextAlignCenter.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_center;
            this.btnTextAlignCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTextAlignCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTextAlignCenter.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTextAlignCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextAlignCenter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTextAlignCenter.IsOnlineOperation = false;
            this.btnTextAlignCenter.Location = new System.Drawing.Point(121, 95);
            this.btnTextAlignCenter.Margin = new System.Windows.Forms.Padding(0);
            this.btnTextAlignCenter.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnTextAlignCenter.MouseEnterBackgroundImage = null;
            this.btnTextAlignCenter.MouseEnterFont = null;
            this.btnTextAlignCenter.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignCenter.Name = "btnTextAlignCenter";
            this.btnTextAlignCenter.NotSupportBackgroundImage = null;
            this.btnTextAlignCenter.NotSupportFont = null;
            this.btnTextAlignCenter.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignCenter.NotSupportLanClientModel = false;
            this.btnTextAlignCenter.NotSupportOfflineModel = false;
            this.btnTextAlignCenter.NotSupportPartialClientModel = false;
            this.btnTextAlignCenter.Selectable = false;
            this.btnTextAlignCenter.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnTextAlignCenter.SelectedStateBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_selected_center;
            this.btnTextAlignCenter.SelectedStateFont = null;
            this.btnTextAlignCenter.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignCenter.SelectedStateImage = null;
            this.btnTextAlignCenter.SelectGroupName = "TextAlign";
            this.btnTextAlignCenter.Size = new System.Drawing.Size(44, 25);
            this.btnTextAlignCenter.TabIndex = 73;
            this.btnTextAlignCenter.ToolTipText = null;
            this.btnTextAlignCenter.UseVisualStyleBackColor = false;
            this.btnTextAlignCenter.Click += new System.EventHandler(this.btnTextAlignCenter_Click);
            // 
            // btnTextAlignLeft
            // 
            this.btnTextAlignLeft.ActionBehavior = null;
            this.btnTextAlignLeft.ActionDataType = null;
            this.btnTextAlignLeft.ActionDescription = null;
            this.btnTextAlignLeft.ActionName = null;
            this.btnTextAlignLeft.AutoBorderColor = false;
            this.btnTextAlignLeft.BackColor = System.Drawing.Color.White;
            this.btnTextAlignLeft.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_left;
            this.btnTextAlignLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTextAlignLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTextAlignLeft.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTextAlignLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextAlignLeft.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTextAlignLeft.IsOnlineOperation = false;
            this.btnTextAlignLeft.Location = new System.Drawing.Point(68, 95);
            this.btnTextAlignLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnTextAlignLeft.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeft.MouseEnterBackgroundImage = null;
            this.btnTextAlignLeft.MouseEnterFont = null;
            this.btnTextAlignLeft.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeft.Name = "btnTextAlignLeft";
            this.btnTextAlignLeft.NotSupportBackgroundImage = null;
            this.btnTextAlignLeft.NotSupportFont = null;
            this.btnTextAlignLeft.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeft.NotSupportLanClientModel = false;
            this.btnTextAlignLeft.NotSupportOfflineModel = false;
            this.btnTextAlignLeft.NotSupportPartialClientModel = false;
            this.btnTextAlignLeft.Selectable = false;
            this.btnTextAlignLeft.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnTextAlignLeft.SelectedStateBackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.icon_selected_left;
            this.btnTextAlignLeft.SelectedStateFont = null;
            this.btnTextAlignLeft.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnTextAlignLeft.SelectedStateImage = null;
            this.btnTextAlignLeft.SelectGroupName = "TextAlign";
            this.btnTextAlignLeft.Size = new System.Drawing.Size(44, 25);
            this.btnTextAlignLeft.TabIndex = 72;
            this.btnTextAlignLeft.ToolTipText = null;
            this.btnTextAlignLeft.UseVisualStyleBackColor = false;
            this.btnTextAlignLeft.Click += new System.EventHandler(this.btnTextAlignLeft_Click);
            // 
            // btnFontUnderLine
            // 
            this.btnFontUnderLine.ActionBehavior = null;
            this.btnFontUnderLine.ActionDataType = null;
            this.btnFontUnderLine.ActionDescription = null;
            this.btnFontUnderLine.ActionName = null;
            this.btnFontUnderLine.AutoBorderColor = false;
            this.btnFontUnderLine.BackColor = System.Drawing.Color.White;
            this.btnFontUnderLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFontUnderLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFontUnderLine.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnFontUnderLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFontUnderLine.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFontUnderLine.IsOnlineOperation = false;
            this.btnFontUnderLine.Location = new System.Drawing.Point(176, 64);
            this.btnFontUnderLine.Margin = new System.Windows.Forms.Padding(0);
            this.btnFontUnderLine.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnFontUnderLine.MouseEnterBackgroundImage = null;
            this.btnFontUnderLine.MouseEnterFont = null;
            this.btnFontUnderLine.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnFontUnderLine.Name = "btnFontUnderLine";
            this.btnFontUnderLine.NotSupportBackgroundImage = null;
            this.btnFontUnderLine.NotSupportFont = null;
            this.btnFontUnderLine.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnFontUnderLine.NotSupportLanClientModel = false;
            this.btnFontUnderLine.NotSupportOfflineModel = false;
            this.btnFontUnderLine.NotSupportPartialClientModel = false;
            this.btnFontUnderLine.Selectable = false;
            this.btnFontUnderLine.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnFontUnderLine.SelectedStateBackgroundImage = null;
            this.btnFontUnderLine.SelectedStateFont = null;
            this.btnFontUnderLine.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnFontUnderLine.SelectedStateImage = null;
            this.btnFontUnderLine.SelectGroupName = null;
            this.btnFontUnderLine.Size = new System.Drawing.Size(42, 25);
            this.btnFontUnderLine.SupportAutoCancelSelectState = true;
            this.btnFontUnderLine.TabIndex = 71;
            this.btnFontUnderLine.Text = "U";
            this.btnFontUnderLine.ToolTipText = null;
            this.btnFontUnderLine.UseVisualStyleBackColor = false;
            this.btnFontUnderLine.Click += new System.EventHandler(this.btnFontUnderLine_Click);
            // 
            // btnFontItalic
            // 
            this.btnFontItalic.ActionBehavior = null;
            this.btnFontItalic.ActionDataType = null;
            this.btnFontItalic.ActionDescription = null;
            this.btnFontItalic.ActionName = null;
            this.btnFontItalic.AutoBorderColor = false;
            this.btnFontItalic.BackColor = System.Drawing.Color.White;
            this.btnFontItalic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFontItalic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFontItalic.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnFontItalic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFontItalic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFontItalic.IsOnlineOperation = false;
            this.btnFontItalic.Location = new System.Drawing.Point(134, 64);
            this.btnFontItalic.Margin = new System.Windows.Forms.Padding(0);
            this.btnFontItalic.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnFontItalic.MouseEnterBackgroundImage = null;
            this.btnFontItalic.MouseEnterFont = null;
            this.btnFontItalic.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnFontItalic.Name = "btnFontItalic";
            this.btnFontItalic.NotSupportBackgroundImage = null;
            this.btnFontItalic.NotSupportFont = null;
            this.btnFontItalic.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnFontItalic.NotSupportLanClientModel = false;
            this.btnFontItalic.NotSupportOfflineModel = false;
            this.btnFontItalic.NotSupportPartialClientModel = false;
            this.btnFontItalic.Selectable = false;
            this.btnFontItalic.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnFontItalic.SelectedStateBackgroundImage = null;
            this.btnFontItalic.SelectedStateFont = null;
            this.btnFontItalic.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnFontItalic.SelectedStateImage = null;
            this.btnFontItalic.SelectGroupName = null;
            this.btnFontItalic.Size = new System.Drawing.Size(38, 25);
            this.btnFontItalic.SupportAutoCancelSelectState = true;
            this.btnFontItalic.TabIndex = 70;
            this.btnFontItalic.Text = "/";
            this.btnFontItalic.ToolTipText = null;
            this.btnFontItalic.UseVisualStyleBackColor = false;
            this.btnFontItalic.Click += new System.EventHandler(this.btnFontItalic_Click);
            // 
            // btnFontBold
            // 
            this.btnFontBold.ActionBehavior = null;
            this.btnFontBold.ActionDataType = null;
            this.btnFontBold.ActionDescription = null;
            this.btnFontBold.ActionName = null;
            this.btnFontBold.AutoBorderColor = false;
            this.btnFontBold.BackColor = System.Drawing.Color.White;
            this.btnFontBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFontBold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFontBold.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnFontBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFontBold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFontBold.IsOnlineOperation = false;
            this.btnFontBold.Location = new System.Drawing.Point(88, 64);
            this.btnFontBold.Margin = new System.Windows.Forms.Padding(0);
            this.btnFontBold.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnFontBold.MouseEnterBackgroundImage = null;
            this.btnFontBold.MouseEnterFont = null;
            this.btnFontBold.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnFontBold.Name = "btnFontBold";
            this.btnFontBold.NotSupportBackgroundImage = null;
            this.btnFontBold.NotSupportFont = null;
            this.btnFontBold.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnFontBold.NotSupportLanClientModel = false;
            this.btnFontBold.NotSupportOfflineModel = false;
            this.btnFontBold.NotSupportPartialClientModel = false;
            this.btnFontBold.Selectable = false;
            this.btnFontBold.SelectedStateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.btnFontBold.SelectedStateBackgroundImage = null;
            this.btnFontBold.SelectedStateFont = null;
            this.btnFontBold.SelectedStateForeColor = System.Drawing.Color.Empty;
            this.btnFontBold.SelectedStateImage = null;
            this.btnFontBold.SelectGroupName = null;
            this.btnFontBold.Size = new System.Drawing.Size(42, 25);
            this.btnFontBold.SupportAutoCancelSelectState = true;
            this.btnFontBold.TabIndex = 69;
            this.btnFontBold.Text = "B";
            this.btnFontBold.ToolTipText = null;
            this.btnFontBold.UseVisualStyleBackColor = false;
            this.btnFontBold.Click += new System.EventHandler(this.btnFontBold_Click);
            // 
            // ntbFontSize
            // 
            this.ntbFontSize.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ntbFontSize.Location = new System.Drawing.Point(15, 64);
            this.ntbFontSize.Margin = new System.Windows.Forms.Padding(0);
            this.ntbFontSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ntbFontSize.Name = "ntbFontSize";
            this.ntbFontSize.Size = new System.Drawing.Size(68, 25);
            this.ntbFontSize.TabIndex = 68;
            // 
            // btnFontColor
            // 
            this.btnFontColor.BackColor = System.Drawing.Color.Black;
            this.btnFontColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFontColor.FlatAppearance.BorderSize = 0;
            this.btnFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFontColor.Location = new System.Drawing.Point(194, 30);
            this.btnFontColor.Margin = new System.Windows.Forms.Padding(0);
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Size = new System.Drawing.Size(24, 24);
            this.btnFontColor.TabIndex = 59;
            this.btnFontColor.UseVisualStyleBackColor = false;
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // lblTextStyle
            // 
            this.lblTextStyle.AccessibleName = "文本样式";
            this.lblTextStyle.AutoSize = true;
            this.lblTextStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextStyle.Location = new System.Drawing.Point(7, 8);
            this.lblTextStyle.Name = "lblTextStyle";
            this.lblTextStyle.Size = new System.Drawing.Size(72, 17);
            this.lblTextStyle.TabIndex = 66;
            this.lblTextStyle.Text = "文本样式 ：";
            // 
            // panelExtendUrl
            // 
            this.panelExtendUrl.Controls.Add(this.panelSpiltLine3);
            this.panelExtendUrl.Controls.Add(this.panel1);
            this.panelExtendUrl.Controls.Add(this.extendUrlTips);
            this.panelExtendUrl.Controls.Add(this.switchButtonEnableExtendUrl);
            this.panelExtendUrl.Controls.Add(this.lblEnableExtendUrl);
            this.panelExtendUrl.Controls.Add(this.panel2);
            this.panelExtendUrl.Location = new System.Drawing.Point(0, 275);
            this.panelExtendUrl.Margin = new System.Windows.Forms.Padding(0);
            this.panelExtendUrl.Name = "panelExtendUrl";
            this.panelExtendUrl.Size = new System.Drawing.Size(235, 160);
            this.panelExtendUrl.TabIndex = 61;
            this.panelExtendUrl.Visible = false;
            // 
            // extendUrlTips
            // 
            this.extendUrlTips.Image = ((System.Drawing.Image)(resources.GetObject("extendUrlTips.Image")));
            this.extendUrlTips.Location = new System.Drawing.Point(106, 71);
            this.extendUrlTips.Name = "extendUrlTips";
            this.extendUrlTips.Size = new System.Drawing.Size(20, 20);
            this.extendUrlTips.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.extendUrlTips.TabIndex = 84;
            this.extendUrlTips.TabStop = false;
            // 
            // switchButtonEnableExtendUrl
            // 
            this.switchButtonEnableExtendUrl.ActionBehavior = null;
            this.switchButtonEnableExtendUrl.ActionDataType = null;
            this.switchButtonEnableExtendUrl.ActionDescription = null;
            this.switchButtonEnableExtendUrl.ActionName = null;
            this.switchButtonEnableExtendUrl.BackColor = System.Drawing.Color.White;
            this.switchButtonEnableExtendUrl.ClosedBackColor = System.Drawing.SystemColors.GrayText;
            this.switchButtonEnableExtendUrl.ClosedForeColor = System.Drawing.Color.White;
            this.switchButtonEnableExtendUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switchButtonEnableExtendUrl.IsOnlineOperation = false;
            this.switchButtonEnableExtendUrl.Location = new System.Drawing.Point(130, 68);
            this.switchButtonEnableExtendUrl.Margin = new System.Windows.Forms.Padding(0);
            this.switchButtonEnableExtendUrl.Name = "switchButtonEnableExtendUrl";
            this.switchButtonEnableExtendUrl.Opened = false;
            this.switchButtonEnableExtendUrl.OpenedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(189)))), ((int)(((byte)(156)))));
            this.switchButtonEnableExtendUrl.OpenedForeColor = System.Drawing.Color.White;
            this.switchButtonEnableExtendUrl.ShowText = false;
            this.switchButtonEnableExtendUrl.Size = new System.Drawing.Size(50, 25);
            this.switchButtonEnableExtendUrl.TabIndex = 82;
            this.switchButtonEnableExtendUrl.Visible = false;
            // 
            // lblEnableExtendUrl
            // 
            this.lblEnableExtendUrl.AccessibleName = "文字大小自适应";
            this.lblEnableExtendUrl.AutoSize = true;
            this.lblEnableExtendUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblEnableExtendUrl.Location = new System.Drawing.Point(11, 74);
            this.lblEnableExtendUrl.Name = "lblEnableExtendUrl";
            this.lblEnableExtendUrl.Size = new System.Drawing.Size(92, 17);
            this.lblEnableExtendUrl.TabIndex = 81;
            this.lblEnableExtendUrl.Text = "二维码扩展功能";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblExtendUrl);
            this.panel2.Controls.Add(this.autoDrawBorderPanel7);
            this.panel2.Location = new System.Drawing.Point(7, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(225, 38);
            this.panel2.TabIndex = 83;
            // 
            // lblExtendUrl
            // 
            this.lblExtendUrl.AccessibleName = "文本内容";
            this.lblExtendUrl.AutoSize = true;
            this.lblExtendUrl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblExtendUrl.Location = new System.Drawing.Point(7, 10);
            this.lblExtendUrl.Name = "lblExtendUrl";
            this.lblExtendUrl.Size = new System.Drawing.Size(68, 17);
            this.lblExtendUrl.TabIndex = 47;
            this.lblExtendUrl.Text = "链接地址：";
            // 
            // autoDrawBorderPanel7
            // 
            this.autoDrawBorderPanel7.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel7.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel7.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel7.Controls.Add(this.txtExtendUrl);
            this.autoDrawBorderPanel7.Location = new System.Drawing.Point(81, 3);
            this.autoDrawBorderPanel7.Name = "autoDrawBorderPanel7";
            this.autoDrawBorderPanel7.Size = new System.Drawing.Size(138, 30);
            this.autoDrawBorderPanel7.TabIndex = 61;
            this.autoDrawBorderPanel7.ViewImage = null;
            this.autoDrawBorderPanel7.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtExtendUrl
            // 
            this.txtExtendUrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExtendUrl.Location = new System.Drawing.Point(4, 7);
            this.txtExtendUrl.Margin = new System.Windows.Forms.Padding(0);
            this.txtExtendUrl.Name = "txtExtendUrl";
            this.txtExtendUrl.Size = new System.Drawing.Size(123, 16);
            this.txtExtendUrl.TabIndex = 48;
            // 
            // autoDrawBorderPanel5
            // 
            this.autoDrawBorderPanel5.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel5.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel5.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel5.Controls.Add(this.tbX);
            this.autoDrawBorderPanel5.Location = new System.Drawing.Point(94, 15);
            this.autoDrawBorderPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel5.Name = "autoDrawBorderPanel5";
            this.autoDrawBorderPanel5.Size = new System.Drawing.Size(63, 25);
            this.autoDrawBorderPanel5.TabIndex = 65;
            this.autoDrawBorderPanel5.ViewImage = null;
            this.autoDrawBorderPanel5.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbX
            // 
            this.tbX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbX.Location = new System.Drawing.Point(4, 5);
            this.tbX.Margin = new System.Windows.Forms.Padding(0);
            this.tbX.MaxValue = ((System.Nullable<double>)(1000D));
            this.tbX.MinValue = ((System.Nullable<double>)(0D));
            this.tbX.Name = "tbX";
            this.tbX.ShowBorder = false;
            this.tbX.Size = new System.Drawing.Size(55, 16);
            this.tbX.TabIndex = 41;
            this.tbX.TipColor = System.Drawing.SystemColors.Highlight;
            this.tbX.TipFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbX.TipText = "";
            this.tbX.TextChanged += new System.EventHandler(this.tbX_TextChanged);
            // 
            // panelSpiltLine2
            // 
            this.panelSpiltLine2.BackColor = System.Drawing.Color.Gainsboro;
            this.panelSpiltLine2.Location = new System.Drawing.Point(7, 168);
            this.panelSpiltLine2.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpiltLine2.Name = "panelSpiltLine2";
            this.panelSpiltLine2.Size = new System.Drawing.Size(223, 1);
            this.panelSpiltLine2.TabIndex = 55;
            // 
            // lblCounterclockwise
            // 
            this.lblCounterclockwise.AccessibleName = "逆";
            this.lblCounterclockwise.AutoSize = true;
            this.lblCounterclockwise.Location = new System.Drawing.Point(164, 143);
            this.lblCounterclockwise.Name = "lblCounterclockwise";
            this.lblCounterclockwise.Size = new System.Drawing.Size(36, 17);
            this.lblCounterclockwise.TabIndex = 52;
            this.lblCounterclockwise.Text = "CCW";
            // 
            // lblClockwise
            // 
            this.lblClockwise.AccessibleName = "顺";
            this.lblClockwise.AutoSize = true;
            this.lblClockwise.Location = new System.Drawing.Point(95, 143);
            this.lblClockwise.Name = "lblClockwise";
            this.lblClockwise.Size = new System.Drawing.Size(28, 17);
            this.lblClockwise.TabIndex = 51;
            this.lblClockwise.Text = "CW";
            // 
            // lblRotate
            // 
            this.lblRotate.AccessibleName = "旋转90°";
            this.lblRotate.AutoSize = true;
            this.lblRotate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRotate.Location = new System.Drawing.Point(8, 131);
            this.lblRotate.Name = "lblRotate";
            this.lblRotate.Size = new System.Drawing.Size(67, 17);
            this.lblRotate.TabIndex = 50;
            this.lblRotate.Text = "旋转90° ：";
            // 
            // lblEleHeight
            // 
            this.lblEleHeight.AccessibleName = "高";
            this.lblEleHeight.AutoSize = true;
            this.lblEleHeight.Location = new System.Drawing.Point(164, 89);
            this.lblEleHeight.Name = "lblEleHeight";
            this.lblEleHeight.Size = new System.Drawing.Size(46, 17);
            this.lblEleHeight.TabIndex = 49;
            this.lblEleHeight.Text = "Height";
            // 
            // lblEleWidth
            // 
            this.lblEleWidth.AccessibleName = "宽";
            this.lblEleWidth.AutoSize = true;
            this.lblEleWidth.Location = new System.Drawing.Point(95, 89);
            this.lblEleWidth.Name = "lblEleWidth";
            this.lblEleWidth.Size = new System.Drawing.Size(42, 17);
            this.lblEleWidth.TabIndex = 48;
            this.lblEleWidth.Text = "Width";
            // 
            // lblSize
            // 
            this.lblSize.AccessibleName = "大小/mm";
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSize.Location = new System.Drawing.Point(6, 77);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(82, 17);
            this.lblSize.TabIndex = 45;
            this.lblSize.Text = "大小(mm) ：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(164, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 17);
            this.label7.TabIndex = 44;
            this.label7.Text = "Y";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(95, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 17);
            this.label6.TabIndex = 43;
            this.label6.Text = "X";
            // 
            // lblPosition
            // 
            this.lblPosition.AccessibleName = "位置/mm";
            this.lblPosition.AutoSize = true;
            this.lblPosition.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPosition.Location = new System.Drawing.Point(6, 30);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(82, 17);
            this.lblPosition.TabIndex = 40;
            this.lblPosition.Text = "位置(mm) ：";
            // 
            // panelSpiltLine
            // 
            this.panelSpiltLine.BackColor = System.Drawing.Color.Gainsboro;
            this.panelSpiltLine.Location = new System.Drawing.Point(7, 137);
            this.panelSpiltLine.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpiltLine.Name = "panelSpiltLine";
            this.panelSpiltLine.Size = new System.Drawing.Size(223, 1);
            this.panelSpiltLine.TabIndex = 11;
            // 
            // panelChangeCanvas
            // 
            this.panelChangeCanvas.BackColor = System.Drawing.Color.Transparent;
            this.panelChangeCanvas.BackgroundImage = global::Velraren.OnsiteClient.BadgeDesigner.Properties.Resources.Icon_ChanageCanvas_Front;
            this.panelChangeCanvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelChangeCanvas.Controls.Add(this.btnChangeToSideCanvas);
            this.panelChangeCanvas.Controls.Add(this.btnChangeToFrontCanvas);
            this.panelChangeCanvas.Location = new System.Drawing.Point(424, 20);
            this.panelChangeCanvas.Margin = new System.Windows.Forms.Padding(0);
            this.panelChangeCanvas.Name = "panelChangeCanvas";
            this.panelChangeCanvas.Size = new System.Drawing.Size(169, 28);
            this.panelChangeCanvas.TabIndex = 2;
            this.panelChangeCanvas.Visible = false;
            // 
            // btnChangeToSideCanvas
            // 
            this.btnChangeToSideCanvas.AccessibleName = "胸卡背面";
            this.btnChangeToSideCanvas.ActionBehavior = null;
            this.btnChangeToSideCanvas.ActionDataType = null;
            this.btnChangeToSideCanvas.ActionDescription = null;
            this.btnChangeToSideCanvas.ActionName = null;
            this.btnChangeToSideCanvas.AutoBorderColor = false;
            this.btnChangeToSideCanvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnChangeToSideCanvas.FlatAppearance.BorderSize = 0;
            this.btnChangeToSideCanvas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeToSideCanvas.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnChangeToSideCanvas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnChangeToSideCanvas.IsOnlineOperation = false;
            this.btnChangeToSideCanvas.Location = new System.Drawing.Point(85, 0);
            this.btnChangeToSideCanvas.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangeToSideCanvas.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnChangeToSideCanvas.MouseEnterBackgroundImage = null;
            this.btnChangeToSideCanvas.MouseEnterFont = null;
            this.btnChangeToSideCanvas.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnChangeToSideCanvas.Name = "btnChangeToSideCanvas";
            this.btnChangeToSideCanvas.NotSupportBackgroundImage = null;
            this.btnChangeToSideCanvas.NotSupportFont = null;
            this.btnChangeToSideCanvas.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnChangeToSideCanvas.NotSupportLanClientModel = false;
            this.btnChangeToSideCanvas.NotSupportOfflineModel = false;
            this.btnChangeToSideCanvas.NotSupportPartialClientModel = false;
            this.btnChangeToSideCanvas.Selectable = false;
            this.btnChangeToSideCanvas.SelectedStateBackColor = System.Drawing.Color.Empty;
            this.btnChangeToSideCanvas.SelectedStateBackgroundImage = null;
            this.btnChangeToSideCanvas.SelectedStateFont = null;
            this.btnChangeToSideCanvas.SelectedStateForeColor = System.Drawing.Color.White;
            this.btnChangeToSideCanvas.SelectedStateImage = null;
            this.btnChangeToSideCanvas.SelectGroupName = "changeCanvas";
            this.btnChangeToSideCanvas.Size = new System.Drawing.Size(82, 28);
            this.btnChangeToSideCanvas.TabIndex = 3;
            this.btnChangeToSideCanvas.Text = "胸卡背面";
            this.btnChangeToSideCanvas.ToolTipText = null;
            this.btnChangeToSideCanvas.UseVisualStyleBackColor = true;
            this.btnChangeToSideCanvas.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.btnChangeToFrontCanvas_SelectStateChanged);
            // 
            // btnChangeToFrontCanvas
            // 
            this.btnChangeToFrontCanvas.AccessibleName = "胸卡正面";
            this.btnChangeToFrontCanvas.ActionBehavior = null;
            this.btnChangeToFrontCanvas.ActionDataType = null;
            this.btnChangeToFrontCanvas.ActionDescription = null;
            this.btnChangeToFrontCanvas.ActionName = null;
            this.btnChangeToFrontCanvas.AutoBorderColor = false;
            this.btnChangeToFrontCanvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnChangeToFrontCanvas.FlatAppearance.BorderSize = 0;
            this.btnChangeToFrontCanvas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeToFrontCanvas.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnChangeToFrontCanvas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnChangeToFrontCanvas.IsOnlineOperation = false;
            this.btnChangeToFrontCanvas.Location = new System.Drawing.Point(0, 0);
            this.btnChangeToFrontCanvas.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangeToFrontCanvas.MouseEnterBackColor = System.Drawing.Color.Empty;
            this.btnChangeToFrontCanvas.MouseEnterBackgroundImage = null;
            this.btnChangeToFrontCanvas.MouseEnterFont = null;
            this.btnChangeToFrontCanvas.MouseEnterForeColor = System.Drawing.Color.Empty;
            this.btnChangeToFrontCanvas.Name = "btnChangeToFrontCanvas";
            this.btnChangeToFrontCanvas.NotSupportBackgroundImage = null;
            this.btnChangeToFrontCanvas.NotSupportFont = null;
            this.btnChangeToFrontCanvas.NotSupportForeColor = System.Drawing.Color.Empty;
            this.btnChangeToFrontCanvas.NotSupportLanClientModel = false;
            this.btnChangeToFrontCanvas.NotSupportOfflineModel = false;
            this.btnChangeToFrontCanvas.NotSupportPartialClientModel = false;
            this.btnChangeToFrontCanvas.Selectable = false;
            this.btnChangeToFrontCanvas.SelectedStateBackColor = System.Drawing.Color.Empty;
            this.btnChangeToFrontCanvas.SelectedStateBackgroundImage = null;
            this.btnChangeToFrontCanvas.SelectedStateFont = null;
            this.btnChangeToFrontCanvas.SelectedStateForeColor = System.Drawing.Color.White;
            this.btnChangeToFrontCanvas.SelectedStateImage = null;
            this.btnChangeToFrontCanvas.SelectGroupName = "changeCanvas";
            this.btnChangeToFrontCanvas.Size = new System.Drawing.Size(82, 28);
            this.btnChangeToFrontCanvas.TabIndex = 2;
            this.btnChangeToFrontCanvas.Text = "胸卡正面";
            this.btnChangeToFrontCanvas.ToolTipText = null;
            this.btnChangeToFrontCanvas.UseVisualStyleBackColor = true;
            this.btnChangeToFrontCanvas.SelectStateChanged += new System.EventHandler<Velraren.OnsiteClient.Views.EventArgs.SelectStateChangedEventArgs>(this.btnChangeToFrontCanvas_SelectStateChanged);
            // 
            // panelTopScaleOuter
            // 
            this.panelTopScaleOuter.Controls.Add(this.panelTopScaleInner);
            this.panelTopScaleOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopScaleOuter.Location = new System.Drawing.Point(30, 0);
            this.panelTopScaleOuter.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopScaleOuter.Name = "panelTopScaleOuter";
            this.panelTopScaleOuter.Size = new System.Drawing.Size(1260, 30);
            this.panelTopScaleOuter.TabIndex = 11;
            // 
            // panelTopScaleInner
            // 
            this.panelTopScaleInner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTopScaleInner.AutoScroll = true;
            this.panelTopScaleInner.Controls.Add(this.topScaleRuler);
            this.panelTopScaleInner.Location = new System.Drawing.Point(0, 0);
            this.panelTopScaleInner.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopScaleInner.Name = "panelTopScaleInner";
            this.panelTopScaleInner.Size = new System.Drawing.Size(1260, 50);
            this.panelTopScaleInner.TabIndex = 0;
            // 
            // topScaleRuler
            // 
            this.topScaleRuler.BackColor = System.Drawing.Color.White;
            this.topScaleRuler.CentimeterScaleLineHeight = 30;
            this.topScaleRuler.FiveMmScaleLineHeight = 10;
            this.topScaleRuler.ForeColor = System.Drawing.Color.SlateGray;
            this.topScaleRuler.Location = new System.Drawing.Point(0, 0);
            this.topScaleRuler.Margin = new System.Windows.Forms.Padding(0);
            this.topScaleRuler.MillimeterScaleLineHeight = 5;
            this.topScaleRuler.Name = "topScaleRuler";
            this.topScaleRuler.ReferLineColor = System.Drawing.Color.SlateGray;
            this.topScaleRuler.ReferLinePaddingHeight = 0;
            this.topScaleRuler.RulerOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.topScaleRuler.ScaleFont = new System.Drawing.Font("宋体", 9F);
            this.topScaleRuler.ScaleTextAlignment = Velraren.OnsiteClient.BadgeDesigner.ScaleTextAlignment.Right;
            this.topScaleRuler.ScaleTextPaddingHeight = 10;
            this.topScaleRuler.ShowMousePosition = true;
            this.topScaleRuler.Size = new System.Drawing.Size(1260, 30);
            this.topScaleRuler.StartPosition = 0;
            this.topScaleRuler.StartScaleValue = -80;
            this.topScaleRuler.TabIndex = 8;
            this.topScaleRuler.Text = "ucScaleRuler1";
            this.topScaleRuler.WorkAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.topScaleRuler.WorkAreaEndScaleValue = 0;
            this.topScaleRuler.WorkAreaStartScaleValue = 0;
            // 
            // panelLeftScaleOuter
            // 
            this.panelLeftScaleOuter.Controls.Add(this.panelLeftScaleInner);
            this.panelLeftScaleOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftScaleOuter.Location = new System.Drawing.Point(0, 30);
            this.panelLeftScaleOuter.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeftScaleOuter.Name = "panelLeftScaleOuter";
            this.panelLeftScaleOuter.Size = new System.Drawing.Size(30, 820);
            this.panelLeftScaleOuter.TabIndex = 12;
            // 
            // panelLeftScaleInner
            // 
            this.panelLeftScaleInner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLeftScaleInner.AutoScroll = true;
            this.panelLeftScaleInner.Controls.Add(this.leftScaleRuler);
            this.panelLeftScaleInner.Location = new System.Drawing.Point(0, 0);
            this.panelLeftScaleInner.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeftScaleInner.Name = "panelLeftScaleInner";
            this.panelLeftScaleInner.Size = new System.Drawing.Size(50, 820);
            this.panelLeftScaleInner.TabIndex = 0;
            // 
            // leftScaleRuler
            // 
            this.leftScaleRuler.BackColor = System.Drawing.Color.White;
            this.leftScaleRuler.CentimeterScaleLineHeight = 30;
            this.leftScaleRuler.FiveMmScaleLineHeight = 10;
            this.leftScaleRuler.ForeColor = System.Drawing.Color.SlateGray;
            this.leftScaleRuler.Location = new System.Drawing.Point(0, 0);
            this.leftScaleRuler.Margin = new System.Windows.Forms.Padding(0);
            this.leftScaleRuler.MillimeterScaleLineHeight = 5;
            this.leftScaleRuler.Name = "leftScaleRuler";
            this.leftScaleRuler.ReferLineColor = System.Drawing.Color.SlateGray;
            this.leftScaleRuler.ReferLinePaddingHeight = 0;
            this.leftScaleRuler.RulerOrientation = System.Windows.Forms.Orientation.Vertical;
            this.leftScaleRuler.ScaleFont = new System.Drawing.Font("宋体", 9F);
            this.leftScaleRuler.ScaleTextAlignment = Velraren.OnsiteClient.BadgeDesigner.ScaleTextAlignment.Left;
            this.leftScaleRuler.ScaleTextPaddingHeight = 10;
            this.leftScaleRuler.ShowMousePosition = true;
            this.leftScaleRuler.Size = new System.Drawing.Size(30, 820);
            this.leftScaleRuler.StartPosition = 60;
            this.leftScaleRuler.StartScaleValue = 0;
            this.leftScaleRuler.TabIndex = 8;
            this.leftScaleRuler.Text = "ucScaleRuler1";
            this.leftScaleRuler.WorkAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.leftScaleRuler.WorkAreaEndScaleValue = 0;
            this.leftScaleRuler.WorkAreaStartScaleValue = 0;
            // 
            // contextMenuStripApply
            // 
            this.contextMenuStripApply.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyToSpotsToolStripMenuItem,
            this.applyToJoinsToolStripMenuItem});
            this.contextMenuStripApply.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuStripApply.Name = "contextMenuStripApply";
            this.contextMenuStripApply.ShowImageMargin = false;
            this.contextMenuStripApply.Size = new System.Drawing.Size(124, 54);
            // 
            // applyToSpotsToolStripMenuItem
            // 
            this.applyToSpotsToolStripMenuItem.AccessibleName = "应用到签到点";
            this.applyToSpotsToolStripMenuItem.AutoSize = false;
            this.applyToSpotsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.applyToSpotsToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.applyToSpotsToolStripMenuItem.Name = "applyToSpotsToolStripMenuItem";
            this.applyToSpotsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.applyToSpotsToolStripMenuItem.Text = "应用到签到点";
            this.applyToSpotsToolStripMenuItem.Click += new System.EventHandler(this.applyToSpotsToolStripMenuItem_Click);
            // 
            // applyToJoinsToolStripMenuItem
            // 
            this.applyToJoinsToolStripMenuItem.AccessibleName = "应用到来宾";
            this.applyToJoinsToolStripMenuItem.AutoSize = false;
            this.applyToJoinsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.applyToJoinsToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.applyToJoinsToolStripMenuItem.Name = "applyToJoinsToolStripMenuItem";
            this.applyToJoinsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.applyToJoinsToolStripMenuItem.Text = "应用到来宾";
            this.applyToJoinsToolStripMenuItem.Click += new System.EventHandler(this.applyToJoinsToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.autoDrawBorderPanel8);
            this.panel1.Location = new System.Drawing.Point(6, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(225, 38);
            this.panel1.TabIndex = 84;
            // 
            // label1
            // 
            this.label1.AccessibleName = "文本内容";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(7, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 47;
            this.label1.Text = "关联字段：";
            // 
            // autoDrawBorderPanel8
            // 
            this.autoDrawBorderPanel8.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel8.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.autoDrawBorderPanel8.BorderType = ((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType)((((Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Top | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Bottom) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Left) 
            | Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.Right)));
            this.autoDrawBorderPanel8.Controls.Add(this.cbQrCodeFieldName);
            this.autoDrawBorderPanel8.Location = new System.Drawing.Point(84, 3);
            this.autoDrawBorderPanel8.Name = "autoDrawBorderPanel8";
            this.autoDrawBorderPanel8.Size = new System.Drawing.Size(138, 30);
            this.autoDrawBorderPanel8.TabIndex = 61;
            this.autoDrawBorderPanel8.ViewImage = null;
            this.autoDrawBorderPanel8.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbQrCodeFieldName
            // 
            this.cbQrCodeFieldName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbQrCodeFieldName.FormattingEnabled = true;
            this.cbQrCodeFieldName.Location = new System.Drawing.Point(5, 2);
            this.cbQrCodeFieldName.Name = "cbQrCodeFieldName";
            this.cbQrCodeFieldName.Size = new System.Drawing.Size(130, 25);
            this.cbQrCodeFieldName.TabIndex = 68;
            // 
            // panelSpiltLine3
            // 
            this.panelSpiltLine3.BackColor = System.Drawing.Color.Gainsboro;
            this.panelSpiltLine3.Location = new System.Drawing.Point(14, 61);
            this.panelSpiltLine3.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpiltLine3.Name = "panelSpiltLine3";
            this.panelSpiltLine3.Size = new System.Drawing.Size(200, 1);
            this.panelSpiltLine3.TabIndex = 56;
            // 
            // UcDesigner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcDesigner";
            this.Size = new System.Drawing.Size(1440, 900);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.panelSystemDesigns.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.tableLayoutPanelSize.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.tabPageField.ResumeLayout(false);
            this.tabPageField.PerformLayout();
            this.panelUploadBackgroundImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUploadBackgroundImage)).EndInit();
            this.tabPageProperties.ResumeLayout(false);
            this.panelAverage.ResumeLayout(false);
            this.panelAverage.PerformLayout();
            this.panelAlign.ResumeLayout(false);
            this.panelAlign.PerformLayout();
            this.panelSingleOperateArea.ResumeLayout(false);
            this.panelSingleOperateArea.PerformLayout();
            this.autoDrawBorderPanel6.ResumeLayout(false);
            this.autoDrawBorderPanel6.PerformLayout();
            this.autoDrawBorderPanel3.ResumeLayout(false);
            this.autoDrawBorderPanel3.PerformLayout();
            this.autoDrawBorderPanel4.ResumeLayout(false);
            this.autoDrawBorderPanel4.PerformLayout();
            this.flowPanel1.ResumeLayout(false);
            this.panelFontArea.ResumeLayout(false);
            this.panelFontArea.PerformLayout();
            this.autoDrawBorderPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTips)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntbMinFontSize)).EndInit();
            this.panelCustomeText.ResumeLayout(false);
            this.panelCustomeText.PerformLayout();
            this.autoDrawBorderPanel1.ResumeLayout(false);
            this.autoDrawBorderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ntbFontSize)).EndInit();
            this.panelExtendUrl.ResumeLayout(false);
            this.panelExtendUrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extendUrlTips)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.autoDrawBorderPanel7.ResumeLayout(false);
            this.autoDrawBorderPanel7.PerformLayout();
            this.autoDrawBorderPanel5.ResumeLayout(false);
            this.autoDrawBorderPanel5.PerformLayout();
            this.panelChangeCanvas.ResumeLayout(false);
            this.panelTopScaleOuter.ResumeLayout(false);
            this.panelTopScaleInner.ResumeLayout(false);
            this.panelLeftScaleOuter.ResumeLayout(false);
            this.panelLeftScaleInner.ResumeLayout(false);
            this.contextMenuStripApply.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.autoDrawBorderPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
