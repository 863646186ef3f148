/*
 * 图片预览：传入以 ';' 分隔的图片（文件站点上的文件或完整网址），逐张显示原图，
 * 多于一张时可用“上一张/下一张”翻看。
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class FormImagePreview : FrmBase
    {
        private readonly string[] _images;
        private int _index;

        public FormImagePreview(string images)
        {
            // A null argument becomes an empty array. Empty entries are dropped, so
            // "a.jpg;;b.jpg;" gives two images.
            _images = (images ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            InitializeComponent();
            // With zero or one image there is nothing to page through, so both buttons are hidden.
            btnPrev.Visible = btnNext.Visible = _images.Length > 1;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowImage(0);
        }

        private void ShowImage(int index)
        {
            // With no images the picture stays blank and the title stays empty.
            if (_images.Length == 0) return;
            // The index wraps around in both directions. With three images, -1 becomes (−1+3)%3 =
            // 2 and 3 becomes 6%3 = 0; the buttons only ever move one step.
            _index = (index + _images.Length) % _images.Length;
            // Each entry is trimmed before GetRemoteFromPart resolves it into the location the
            // picture box loads.
            picImage.ImageLocation = _images[_index].Trim().GetRemoteFromPart();
            // The counter is 1-based, for example "2/3".
            lblTitle.Text = $"{_index + 1}/{_images.Length}";
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            ShowImage(_index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ShowImage(_index + 1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown as a dialog.
            DialogResult = DialogResult.Cancel;
        }
    }
}
