/*
 * 应用系统风格前询问覆盖方式：不覆盖、局部覆盖或全部覆盖。选择后以 OK 关闭，调用方读 Level。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BadgeDesigner;
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public partial class FrmOverlayStyleNoticer : FrmBase
    {
        /// <summary>
        /// Level starts as Warning and changes only in Select, so a caller that reads it after
        /// Cancel gets Warning rather than a choice made by the user.
        /// </summary>
        public OverlayStyleLevel Level { get; private set; } = OverlayStyleLevel.Warning;

        public FrmOverlayStyleNoticer()
        {
            InitializeComponent();
            lblTitle.Text = ResourceVisitor.GetString("Badge_Design_OverlayStyle_Title", "是否用所选风格覆盖当前设计？");
        }

        private void Select(OverlayStyleLevel level)
        {
            // Level is set before DialogResult because setting DialogResult on a modal form closes
            // it, and the caller reads Level once ShowDialog returns.
            Level = level;
            DialogResult = DialogResult.OK;
        }

        private void btnNone_Click(object sender, EventArgs e) => Select(OverlayStyleLevel.None);

        private void btnPart_Click(object sender, EventArgs e) => Select(OverlayStyleLevel.Part);

        private void btnFull_Click(object sender, EventArgs e) => Select(OverlayStyleLevel.Full);

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Level is left unchanged, so Cancel never comes with None, Part or Full.
            DialogResult = DialogResult.Cancel;
        }
    }
}
