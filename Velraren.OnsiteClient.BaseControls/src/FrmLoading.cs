/*
 * A loading dialog with an animation and centred message text. Unlike other FrmBase forms it keeps
 * a fixed single border, which is set after InitializeComponent so it replaces the borderless
 * default from the base constructor.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 下载等进度条提示
    /// </summary>
    public partial class FrmLoading : FrmBase
    {
        public FrmLoading()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message
        {
            get
            {
                return lblMessage.Text;
            }
            set
            {
                lblMessage.Text = value;
                // Re-centres the auto-sized label after its text changes: a 100 px label in a 340
                // px wide client area moves to x 120.
                this.lblMessage.Location = new System.Drawing.Point((this.ClientSize.Width - lblMessage.Width) / 2,lblMessage.Location.Y);
            }
        }
    }
}
