/*
 * Panel that paints a one-pixel border through UIHelper on every paint and can draw an image,
 * scaled into a chosen rectangle, over its background. The native border is kept off, so the only
 * border comes from the paint override. Every style, colour and image setter invalidates the
 * panel, so a change shows on the next repaint.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 自动描边Panel
    /// </summary>
    public class AutoDrawBorderPanel : Panel
    {
        public AutoDrawBorderPanel()
        {
            // 这个是必须设置的，不然边框会出现描边错位的情况 (Solid样式始终为该值，所以用自定义边框，如不用原生的Solid，也可直接用DrawRectangle函数）
            base.BorderStyle = BorderStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so the border is drawn on top of what the panel itself
            // painted.
            base.OnPaint(e);

            // 绘制自定义边框
            UIHelper.DrawDefaultBorder(this, BorderType, BorderColor, 1, AutoDrawBorderStyle);
        }
        System.Drawing.Image _viewImage;
        System.Drawing.Rectangle _viewImageRectangle;
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The image is drawn only when both an image and a non-empty rectangle are set; if
            // either is missing, the plain background stays.
            if (ViewImage != null)
            {
                if (!ViewImageRectangle.IsEmpty)
                {
                    // The white fill comes first, so transparent pixels in the image show white
                    // rather than the panel colour; DrawImage then scales the image to the
                    // rectangle's size.
                    e.Graphics.FillRectangle(System.Drawing.Brushes.White, ViewImageRectangle);
                    e.Graphics.DrawImage(ViewImage, ViewImageRectangle);
                }

            }
        }
        [DefaultValue(BorderType.None)]
        public BorderType BorderType { get; set; }

        /// <summary>
        /// Hides the native property: values set here are only stored and never reach
        /// base.BorderStyle, which the constructor keeps at None.
        /// </summary>
        [Browsable(false)]
        new public BorderStyle BorderStyle { get; set; }


        private ButtonBorderStyle _borderStyle = ButtonBorderStyle.Solid;
        /// <summary>
        /// 自动边框样式，非原生的DrawRectangle函数， Dashed下的虚线，似乎不显示间隙空白，所以自动计算间隙空白显示
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public ButtonBorderStyle AutoDrawBorderStyle
        {
            get
            {
                return _borderStyle;
            }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Light grey default, RGB 227,227,227, the same colour the table layout panel uses as its
        /// fixed border.
        /// </summary>
        private System.Drawing.Color _borderColor=System.Drawing.Color.FromArgb(227,227,227);
        /// <summary>
        /// 自动边框颜色
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public System.Drawing.Image ViewImage
        {
            get { return _viewImage; }
            set
            {
                _viewImage = value;
                Invalidate();
            }
        }

        public System.Drawing.Rectangle ViewImageRectangle
        {
            get { return _viewImageRectangle; }
            set
            {
                _viewImageRectangle = value;
                Invalidate();
            }
        }
    }
}
