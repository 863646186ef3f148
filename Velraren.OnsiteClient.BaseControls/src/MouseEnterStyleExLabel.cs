/*
 * Label that takes its MouseEnter* look while the mouse is over it and puts the previous look
 * back when the mouse leaves. An unset MouseEnter value (null or Color.Empty) leaves that part as
 * it is. Values are written through base, so a subclass that records its own defaults in the
 * overridden setters (CanSelectedExLabel) does not take the hover look as its default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 鼠标移入时改变样式的Label
    /// </summary>
    public class MouseEnterStyleExLabel : UserActionLabel, ISupportMouseEnterChangeStyleControl
    {
        private Color _leaveForeColor;
        private Color _leaveBackColor;
        private Font _leaveFont;
        private Image _leaveBackgroundImage;
        private bool _entered;
        private ToolTip _toolTip;
        private string _toolTipText;

        public Color MouseEnterForeColor { get; set; }
        public Font MouseEnterFont { get; set; }
        public Color MouseEnterBackColor { get; set; }
        public Image MouseEnterBackgroundImage { get; set; }

        /// <summary>
        /// 不支持当前客户端模式时的样式和标记
        /// </summary>
        public Image NotSupportBackgroundImage { get; set; }
        public Font NotSupportFont { get; set; }
        public Color NotSupportForeColor { get; set; }
        public bool NotSupportLanClientModel { get; set; }
        public bool NotSupportOfflineModel { get; set; }
        public bool NotSupportPartialClientModel { get; set; }

        /// <summary>
        /// 鼠标悬停提示
        /// </summary>
        [Localizable(true)]
        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                if (_toolTip == null && string.IsNullOrEmpty(value)) return;
                if (_toolTip == null) _toolTip = new ToolTip();
                _toolTip.SetToolTip(this, value);
            }
        }

        public virtual bool IsAllowMouseEnterChangeStyle()
        {
            return Enabled;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!_entered && IsAllowMouseEnterChangeStyle())
            {
                _entered = true;
                _leaveForeColor = base.ForeColor;
                _leaveBackColor = base.BackColor;
                _leaveFont = base.Font;
                _leaveBackgroundImage = base.BackgroundImage;
                if (MouseEnterForeColor != Color.Empty) base.ForeColor = MouseEnterForeColor;
                if (MouseEnterBackColor != Color.Empty) base.BackColor = MouseEnterBackColor;
                if (MouseEnterFont != null) base.Font = MouseEnterFont;
                if (MouseEnterBackgroundImage != null) base.BackgroundImage = MouseEnterBackgroundImage;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_entered)
            {
                _entered = false;
                if (MouseEnterForeColor != Color.Empty) base.ForeColor = _leaveForeColor;
                if (MouseEnterBackColor != Color.Empty) base.BackColor = _leaveBackColor;
                if (MouseEnterFont != null) base.Font = _leaveFont;
                if (MouseEnterBackgroundImage != null) base.BackgroundImage = _leaveBackgroundImage;
            }
            base.OnMouseLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
