/*
 * A full-docking overlay that hosts a single UcLoading panel at a fixed location and forwards
 * Message to it. The panel is placed once in the constructor and is not repositioned when the
 * overlay resizes.
 */
using Velraren.OnsiteClient.BaseControls;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public class UcLoadingContainer : UcTransparentControl
    {
        private readonly UcLoading _ucLoading;
        private readonly System.Drawing.Size _messageBoxSize = new System.Drawing.Size(340, 200);

        public UcLoadingContainer()
        {
            Dock = DockStyle.Fill;
            Size = new System.Drawing.Size(1100, 640);

            _ucLoading = new UcLoading
            {
                Location = new System.Drawing.Point(380, 200),
                BackColor = System.Drawing.Color.White
            };
            Controls.Add(_ucLoading);
        }

        public string Message
        {
            get => _ucLoading.Message;
            set => _ucLoading.Message = value;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            
        }
    }
}
