/*
 * The notice shown when a badge print job is still running and the user asks to leave the event:
 * a message, a description of what to do, and a button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.WinformApp
{
    public class FrmPrintJobRunningWarn : FrmBase
    {
        private readonly Label lblMessage;
        private readonly Label lblDescrption;
        private readonly Button btnOk;

        public string Message
        {
            get => this.lblMessage.Text;
            set => this.lblMessage.Text = value;
        }

        public string Descrption
        {
            get => this.lblDescrption.Text;
            set => this.lblDescrption.Text = value;
        }

        public FrmPrintJobRunningWarn()
        {
            this.lblMessage = new Label { Location = new Point(30, 30), Size = new Size(340, 24), Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel) };
            this.lblDescrption = new Label { Location = new Point(30, 62), Size = new Size(340, 40), ForeColor = Color.FromArgb(127, 127, 127) };
            this.btnOk = new Button { Text = "知道了", Location = new Point(290, 120), Size = new Size(80, 32), DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { this.lblMessage, this.lblDescrption, this.btnOk });
            this.AcceptButton = this.btnOk;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 170);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
        }
    }
}
