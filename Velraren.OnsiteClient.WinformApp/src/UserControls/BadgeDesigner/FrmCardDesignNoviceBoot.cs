/*
 * Shows a borderless black overlay at 40% opacity, carrying hint images for the badge designer,
 * and closes when the acknowledgement image is clicked. The caller passes the point of the canvas
 * size editor. On Load, the matching hint panel is moved to sit just above that point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public class FrmCardDesignNoviceBoot : Form
    {
        /// <summary>
        ///     构造函数。
        /// </summary>
        /// <param name="canvasSizeEditorLocation"></param>
        public FrmCardDesignNoviceBoot(Point canvasSizeEditorLocation)
        {
            _canvasSizeEditorLocation = canvasSizeEditorLocation;

            InitializeComponent();
        }

        /// <summary>
        ///     窗体加载事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmProgress_Load(object sender, EventArgs e)
        {
            //设置组件定位
            panelEditCanvasSize.Location =
                new Point(_canvasSizeEditorLocation.X - panelEditCanvasSize.Width + 100, _canvasSizeEditorLocation.Y - panelEditCanvasSize.Height);
        }


        /// <summary>
        /// 知道了，关闭引导图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelIKown_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }
        #region Fields
        /// <summary>
        /// Anchor for the canvas size hint. On Load, the panel's bottom edge is placed at this Y
        /// and its right edge 100 px right of this X. Example: (600, 500) with the 294 x 107 panel
        /// gives location (406, 393).
        /// </summary>
        private readonly Point _canvasSizeEditorLocation;
        private IContainer components;
        private Panel panelSave;
        private Panel panelSelectTemplate;
        private Panel panelEditLayer;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelIKown;
        private Panel panelEditCanvasSize;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panels show background images only. The bottom table centres panelIKown in a fixed
        /// 157 px column between two 50% columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSave = new System.Windows.Forms.Panel();
            this.panelSelectTemplate = new System.Windows.Forms.Panel();
            this.panelEditLayer = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelIKown = new System.Windows.Forms.Panel();
            this.panelEditCanvasSize = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSave
            // 
            this.panelSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSave.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_boot_save;
            this.panelSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelSave.Location = new System.Drawing.Point(330, 45);
            this.panelSave.Margin = new System.Windows.Forms.Padding(0);
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new System.Drawing.Size(300, 21);
            this.panelSave.TabIndex = 0;
            // 
            // panelSelectTemplate
            // 
            this.panelSelectTemplate.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_boot_selecttemp;
            this.panelSelectTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelSelectTemplate.Location = new System.Drawing.Point(150, 150);
            this.panelSelectTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.panelSelectTemplate.Name = "panelSelectTemplate";
            this.panelSelectTemplate.Size = new System.Drawing.Size(270, 81);
            this.panelSelectTemplate.TabIndex = 1;
            // 
            // panelEditLayer
            // 
            this.panelEditLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEditLayer.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_boot_editlayer;
            this.panelEditLayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEditLayer.Location = new System.Drawing.Point(475, 180);
            this.panelEditLayer.Margin = new System.Windows.Forms.Padding(0);
            this.panelEditLayer.Name = "panelEditLayer";
            this.panelEditLayer.Size = new System.Drawing.Size(319, 68);
            this.panelEditLayer.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panelIKown, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 616);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 74);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panelIKown
            // 
            this.panelIKown.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_boot_ikown;
            this.panelIKown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelIKown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelIKown.Location = new System.Drawing.Point(433, 0);
            this.panelIKown.Margin = new System.Windows.Forms.Padding(0);
            this.panelIKown.Name = "panelIKown";
            this.panelIKown.Size = new System.Drawing.Size(157, 74);
            this.panelIKown.TabIndex = 4;
            this.panelIKown.Click += new System.EventHandler(this.panelIKown_Click);
            // 
            // panelEditCanvasSize
            // 
            this.panelEditCanvasSize.BackgroundImage = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.icon_boot_editcanvassize;
            this.panelEditCanvasSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEditCanvasSize.Location = new System.Drawing.Point(285, 351);
            this.panelEditCanvasSize.Margin = new System.Windows.Forms.Padding(0);
            this.panelEditCanvasSize.Name = "panelEditCanvasSize";
            this.panelEditCanvasSize.Size = new System.Drawing.Size(294, 107);
            this.panelEditCanvasSize.TabIndex = 4;
            // 
            // FrmCardDesignNoviceBoot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panelEditCanvasSize);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelEditLayer);
            this.Controls.Add(this.panelSelectTemplate);
            this.Controls.Add(this.panelSave);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCardDesignNoviceBoot";
            this.Opacity = 0.4D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmProgress";
            this.Load += new System.EventHandler(this.FrmProgress_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
