/*
 * Lays a dark semi-transparent cover with a clickable label over a table cell. The label turns red
 * on hover and white on leave, and its click raises DownloadAiClick with the layer as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class UcTableCellDownloadAiLayer : UcTransparentControl
    {
        private Label lblEdit;

        public UcTableCellDownloadAiLayer()
        {
            InitializeComponent();
        }

        private void lblEdit_MouseEnter(object sender, EventArgs e)
        {
            lblEdit.ForeColor = Color.FromArgb(255, 63, 63);
        }

        private void lblEdit_MouseLeave(object sender, EventArgs e)
        {
            lblEdit.ForeColor = Color.White;
        }

        private void lblEdit_Click(object sender, EventArgs e)
        {
            DownloadAiClick?.Invoke(this, e);
        }

        public event EventHandler DownloadAiClick;

        /// <summary>
        /// Alpha 204 of 255 gives about 80 percent opacity. The label's back colour copies it once
        /// here, so a later Alpha change does not reach the label.
        /// </summary>
        private void InitializeComponent()
        {
            lblEdit = new Label();
            this.SuspendLayout();
            this.BackColor = Color.Black;
            Alpha = 204;
            lblEdit.Cursor = Cursors.Hand;
            lblEdit.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblEdit.ForeColor = Color.White;
            lblEdit.ImageAlign = ContentAlignment.MiddleLeft;
            lblEdit.Location = new Point(34, 94);
            lblEdit.Name = "lblEdit";
            lblEdit.Size = new Size(85, 23);
            lblEdit.TabIndex = 2;
            lblEdit.Text = "下载AI文件";
            lblEdit.AccessibleName = "下载AI文件";
            lblEdit.TextAlign = ContentAlignment.MiddleRight;
            lblEdit.BackColor = Color.FromArgb(Alpha, this.BackColor);
            lblEdit.Click += lblEdit_Click;
            lblEdit.MouseEnter += lblEdit_MouseEnter;
            lblEdit.MouseLeave += lblEdit_MouseLeave;
            this.Controls.Add(lblEdit);
            this.ResumeLayout(false);
        }
    }
}
