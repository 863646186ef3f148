/*
 * Shows a short message that closes itself 1.6 seconds after the form loads. The timer is created
 * in the constructor, started by the Load handler, and stopped and disposed when the form closes,
 * so no further tick reaches the closed form.
 */
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 信息提示框 自动关闭（已完成，统一加载，退出)
    /// </summary>
    public partial class FrmInfoMessageBox : FrmBase
    {
        public string Message
        {
            get
            {
                return lblMessage.Text;
            }
            set
            {
                lblMessage.Text = value;
            }
        }
        Timer closeTimer;
        public FrmInfoMessageBox()
        {
            this.InitializeComponent();
            closeTimer = new Timer();
            closeTimer.Interval = 1600;
            closeTimer.Tick += CloseTimer_Tick;
        }

        private void FrmInfoMessageBox_Load(object sender, EventArgs e)
        {
            closeTimer.Start();
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void OnClosed(EventArgs e)
        {
            closeTimer.Stop();
            closeTimer.Dispose();
            base.OnClosed(e);
        }
    }
}
