/*
 * 查看大图：把传入的图片按比例缩放显示，点击图片或关闭按钮关闭。
 */
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmViewBigPhoto : FrmBase
    {
        public FrmViewBigPhoto(Image image)
        {
            InitializeComponent();
            // The image is assigned after InitializeComponent, because picPhoto exists only once
            // that has run.
            picPhoto.Image = image;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Both the close button and a click on the photo are wired here, so either one closes
            // with Cancel.
            DialogResult = DialogResult.Cancel;
        }
    }
}
