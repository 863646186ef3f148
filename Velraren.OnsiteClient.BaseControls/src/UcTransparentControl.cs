/*
 * Paints a panel in BackColor, at the opacity set by Alpha, over whatever lies beneath it. The
 * transparent extended style and the Opaque style keep the background from being erased, so
 * OnPaint's alpha fill is drawn over what is already on screen there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    public class UcTransparentControl : UserControl
    {
        private IContainer components;

        #region 设计器公开属性

        /// <summary>
        /// Accepts 0 to 255 and throws ArgumentOutOfRangeException otherwise; a repaint is
        /// requested only once the window handle exists.
        /// </summary>
        private int _alpha = 255;
        [DisplayName("透明度(0-255)")]
        public int Alpha
        {
            get => _alpha;
            set
            {
                if (value < 0 || value > 255)
                    throw new ArgumentOutOfRangeException(nameof(value));
                _alpha = value;
                if (IsHandleCreated)
                    this.Invalidate();
            }
        }

        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;//Windows.WS.EX_TRANSPARENT;
                return cp;
            }
        }

        public UcTransparentControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque
                   | ControlStyles.SupportsTransparentBackColor |ControlStyles.AllPaintingInWmPaint, true);
            // Mono/X11: a handle made before the control has a parent is a top-level window that
            // is never shown again once hidden and re-parented, so the handle waits for the parent there.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                this.CreateControl();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var imageColor = Color.FromArgb(_alpha, BackColor);
            using var borderPen = new Pen(imageColor, 1);
            using var imageBrush = new SolidBrush(imageColor);
            // The outline uses the fill colour and is drawn at Width and Height, so its right and
            // bottom lines fall just outside the client area.
            pe.Graphics.DrawRectangle(borderPen, 0, 0, Width, Height);
            pe.Graphics.FillRectangle(imageBrush, 0, 0, Width, Height);
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "UcTransparentControl";
            this.ResumeLayout(false);
        }
    }
}
