/*
 * Provides a dropdown-list combo box that paints its own closed face (text, a flat border and a
 * small triangular arrow on a 17-pixel strip) and its own list rows. Item text comes from the
 * DisplayMember property through property lookup when a DataSource is bound, and from ToString
 * otherwise. OnPaint, the DrawItem handler and OnDropDown all follow that same rule, so the face,
 * the rows and the measured list width agree. WndProc can swallow mouse-wheel input and, after
 * certain messages, passes a window-level Graphics to the overridable WriteDropDownButton hook.
 * The color properties only store a value and invalidate, so they take effect at the next paint.
 */
using Velraren.OnsiteClient.AppInfrastructure.Win32;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using VisualStyles = System.Windows.Forms.VisualStyles;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 显示状态的下拉列表
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Width of the arrow strip at the right edge, used to place the button rectangle.
        /// </summary>
        private const int DropDownButtonWidth = 17;
        private Color _dropDownButtonBackColor = Color.White;
        private Color _dropDownButtonIconColor = Color.Black;
        private Color _borderColor = Color.FromArgb(216, 216, 216);
        private bool _allowMouseWheel = true;

        /// <summary>
        /// 使用默认属性初始化<see cref="ComboBoxEx"/>类的新实例
        /// </summary>
        public ComboBoxEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            // Owner-draw fixed mode makes the list raise DrawItem, which the handler below serves;
            // DropDownList keeps the text read-only, so the face only ever shows the selected
            // item.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            UpdateStyles();
            DrawItem += ComboBoxEx_DrawItem;
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 是否处于激活状态
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                // Declared with new, so only assignments made through a ComboBoxEx reference
                // update the cursor and repaint; setting Enabled through a Control reference
                // changes only the base state.
                Cursor = Enabled ? Cursors.Hand : Cursors.Default;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 绘制指定的下拉列表
        /// </summary>
        /// <param name="g">指定要绘制的Graphics</param>
        private void PaintComboBox(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            SolidBrush backBrush = new SolidBrush(this.BackColor);
            SolidBrush foreBrush = new SolidBrush(this.ForeColor);
            int textBoxWidth = 0;
            if (Enabled)
            {
                textBoxWidth = this.Width - 20;
            }

            g.FillRectangle(backBrush, textBoxWidth, 0, this.ClientRectangle.Width, this.ClientRectangle.Height); ;

            if (!Enabled)
            {
                g.DrawString(Text, this.Font, foreBrush, 2, this.ClientSize.Height / 2, new StringFormat { LineAlignment = StringAlignment.Center });
            }
            //画边框
            ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height), _borderColor, ButtonBorderStyle.Solid);
            Rectangle rec = new Rectangle(this.ClientRectangle.Width - DropDownButtonWidth, 0, DropDownButtonWidth, this.Height);
            //下拉按钮
            ComboBoxRenderer.DrawDropDownButton(g, rec, Enabled ? VisualStyles.ComboBoxState.Normal : VisualStyles.ComboBoxState.Disabled);
            g.Dispose();
            backBrush.Dispose();
            foreBrush.Dispose();
        }

        /// <summary>
        /// 下拉列表按钮背景色
        /// </summary>
        public Color DropDownButtonBackColor   //下拉列表的 背景色
        {
            get
            {
                return _dropDownButtonBackColor;
            }
            set
            {
                _dropDownButtonBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 下来列表按钮图表颜色
        /// </summary>
        public Color DownButtonColor  //下拉按扭上的图片的颜色
        {
            get
            {
                return _dropDownButtonIconColor;
            }
            set
            {
                _dropDownButtonIconColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor  //外边框的颜色
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 画item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxEx_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, and then nothing is drawn, not even the
            // background.
            if (e.Index >= 0)
            {
                e.DrawBackground();
                StringFormat strFormat = new StringFormat();
                SolidBrush itemBrush = new SolidBrush(e.ForeColor);
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                if (Items[e.Index] != null)
                {
                    // Bound lists show the DisplayMember value read through its property
                    // descriptor; if the item lacks that property or it returns null, the row
                    // keeps only its background and focus rectangle.
                    if ((DataSource != null) && !string.IsNullOrEmpty(DisplayMember))
                    {
                        PropertyDescriptor info = TypeDescriptor.GetProperties(Items[e.Index]).Find(DisplayMember, false);
                        if (info != null)
                        {
                            object displayValue = info.GetValue(Items[e.Index]);
                            if (displayValue != null)
                            {
                                e.Graphics.DrawString(displayValue.ToString().Trim(), e.Font, itemBrush, new RectangleF(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), strFormat);
                            }
                        }
                    }
                    else
                    {
                        // Unbound items, or bound ones without a DisplayMember, use ToString,
                        // trimmed, drawn 2 pixels in from the left and centred vertically.
                        e.Graphics.DrawString(Items[e.Index].ToString().Trim(), e.Font, itemBrush, new RectangleF(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), strFormat);
                    }
                }

                itemBrush.Dispose();
                strFormat.Dispose();
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// 是否允许使用鼠标滚轮
        /// </summary>
        public bool AllowMouseWheel
        {
            get
            {
                return _allowMouseWheel;
            }
            set
            {
                _allowMouseWheel = value;
            }
        }

        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="m">消息实例（Message） 引用，它表示要处理的 Windows 消息</param>
        protected override void WndProc(ref Message m)
        {
            //过滤
            if (m.HWnd != this.Handle)
            {
                return;
            }
            //禁止鼠标滚轮
            if (!AllowMouseWheel && m.Msg == 0x20A)
            {
                // When AllowMouseWheel is false, the wheel message is dropped before the base
                // handler, so scrolling over the control cannot change the selection.
                return;
            }            
            base.WndProc(ref m);
            // Runs after base handling so the hook draws over what the system painted; the window
            // DC is released only after the Graphics wrapping it has been disposed.
            if (m.Msg == 0xf || m.Msg == 0x133)
            {
                var hdc = Win32Methods.GetWindowDC(m.HWnd); //得到绘图句柄           
                if (hdc.ToInt32() == 0)
                    return;
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    WriteDropDownButton(g);// 设置控件的GDI环境
                }
                Win32Methods.ReleaseDC(m.HWnd, hdc);
            }
        }

        /// <summary>
        /// 显示下拉列表后设置大小
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (Items.Count > 0)
            {
                // Starts from the current DropDownWidth and only ever grows it to the widest
                // measured item; it is never reduced, so later drops start from the widened value.
                // Example: DropDownWidth 120 and items measuring 90 and 150 pixels set it to 150.
                int width = this.DropDownWidth;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (DataSource != null && !string.IsNullOrEmpty(this.DisplayMember))
                    {
                        //通过属性描述符来获取对应属性 的值
                        PropertyDescriptor info = TypeDescriptor.GetProperties(Items[i]).Find(this.DisplayMember, false);
                        if (info != null)
                        {
                            // A null property value is measured as an empty string; items whose
                            // type lacks the property are skipped and do not affect the width.
                            int itemWidth = (TextRenderer.MeasureText(info.GetValue(Items[i])?.ToString() ?? "", this.Font)).Width;//根据字体大小 计算每一项的宽度
                            width = itemWidth > width ? itemWidth : width; //如果每一项内容的宽度大于ComboBox的宽度 则将这一项的宽度 设置为ComboBox的下拉宽度 否则不变 

                        }
                    }
                    else
                    {
                        int itemWidth = (TextRenderer.MeasureText(Items[i]?.ToString() ?? "", this.Font)).Width;//根据字体大小 计算每一项的宽度
                        width = itemWidth > width ? itemWidth : width; //如果每一项内容的宽度大于ComboBox的宽度 则将这一项的宽度 设置为ComboBox的下拉宽度 否则不变 
                    }
                }

                if (width > DropDownWidth)
                {
                    this.DropDownWidth = width;
                }
            }
        }

        /// <summary>
        /// 在处理 OnPaint 事件时定义重绘逻辑
        /// </summary>
        /// <param name="e">一个包含事件数据的 PaintEventArgs </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //重绘是要能够响应数据项变化，同时不影响（DataSource,ValueMember）的数据绑定
            base.OnPaint(e);

            using (var backBrush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            // Starts from base.Text and replaces it with the DisplayMember value of the selected
            // bound item when one exists.
            var text = base.Text;
            if ((DataSource != null) && !string.IsNullOrEmpty(DisplayMember) && SelectedIndex > -1)
            {
                PropertyInfo info = Items[SelectedIndex].GetType().GetProperty(DisplayMember);
                if (info != null)
                {
                    object displayValue = info.GetValue(Items[SelectedIndex], null);
                    if (displayValue != null)
                    {
                        text = displayValue.ToString() ?? "";
                    }
                }
            }
            // Disabled text is drawn in a fixed gray instead of ForeColor.
            using (var textBrush = new SolidBrush(Enabled ? this.ForeColor : Color.FromArgb(157, 172, 180)))
            using (var textFormat = new StringFormat { LineAlignment = StringAlignment.Center })
                e.Graphics.DrawString(text, this.Font, textBrush, 2, this.ClientSize.Height / 2, textFormat);

            var drawRect = new Rectangle(this.Width - DropDownButtonWidth, 0, DropDownButtonWidth, this.Height);
            // The strip is filled only when the control is enabled, so a disabled control shows
            // BackColor behind the arrow; an empty or transparent button color falls back to
            // LightGray.
            if (Enabled)
            {
                var drawBackColor = DropDownButtonBackColor;
                if (drawBackColor == Color.Empty || drawBackColor == Color.Transparent)
                {
                    drawBackColor = Color.LightGray;
                }
                using (var buttonBrush = new SolidBrush(drawBackColor))
                    e.Graphics.FillRectangle(buttonBrush, drawRect);
            }

            var drawDownButtonColor = DownButtonColor;
            if (drawDownButtonColor == Color.Empty || drawDownButtonColor == Color.Transparent)
            {
                drawDownButtonColor = Color.Black;
            }
            // The arrow is a small downward triangle around the strip's centre; for example, Width
            // 100 and Height 24 put drawRect at x 83 with centre (91, 12) and corners (88, 11),
            // (95, 11), (91, 15).
            var point = new Point(drawRect.Left + drawRect.Width / 2, drawRect.Top + drawRect.Height / 2);
            using (var arrowBrush = new SolidBrush(drawDownButtonColor))
                e.Graphics.FillPolygon(arrowBrush, new Point[] {
                    new Point (point.X-3,point.Y-1),
                    new Point (point.X+4,point.Y-1),
                    new Point (point.X,point.Y+3)});

            // The border is drawn last so it overlays the edges of the text area and the arrow
            // strip.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 重写创建下拉框按钮事件
        /// </summary>
        /// <param name="g"></param>
        protected virtual void WriteDropDownButton(Graphics g)
        { 
        }
    }
}
