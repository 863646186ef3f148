/*
 * Shows a name label above a preview picture and works in one of two modes, fixed when the cell is
 * built. In plain mode, a click on the picture or the label marks the cell selected, raises
 * SelectStateChanged when the state changes and then raises Click. OnPaint draws the selected or
 * the normal border around the picture. In edit mode the cell never reports itself as selected.
 * Instead it registers as an application-wide message filter that shows an overlay while the
 * pointer is over the cell, and it re-raises the overlay's actions as Editing and Deleting. The
 * filter is removed when the control is disposed.
 */
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BadgeDesigner
{
    public class UcChestCardDesignSmallCell : UserControl, IMessageFilter
    {
        private readonly bool _supportEdit;
        /// <summary>
        /// Created only in edit mode outside design mode and null otherwise, which is why
        /// PreFilterMessage checks the same two conditions before touching it.
        /// </summary>
        private readonly UcTableCellOperateLayer _ucTableCellOperateLayer;
        /// <summary>
        /// Backing value for Selected; it can hold true in edit mode, but the getter still reports
        /// false there.
        /// </summary>
        private bool _selected;
        private IContainer components;
        private PictureBox picThumb;
        private Label lblName;

        /// <summary>
        /// Builds a plain, non-editable cell.
        /// </summary>
        public UcChestCardDesignSmallCell()
            : this(false)
        { }

        /// <summary>
        /// Empty colours mean no border is drawn in that state until a caller sets one.
        /// </summary>
        private Color _borderColor = Color.Empty;
        private Color _selectedBorderColor = Color.Empty;

        public UcChestCardDesignSmallCell(bool supportEdit = false)
        {
            _supportEdit = supportEdit;
            this.InitializeComponent();
            this.BorderStyle = BorderStyle.None;
            if (supportEdit)
            {
                if (!this.DesignMode)
                {
                    // The overlay copies the picture's size and location once, after
                    // InitializeComponent has laid them out, and starts hidden until the pointer
                    // enters the cell.
                    _ucTableCellOperateLayer = new UcTableCellOperateLayer
                    {
                        Visible = false,
                        Size = this.picThumb.Size,
                        Location = this.picThumb.Location
                    };

                    _ucTableCellOperateLayer.EditClick += _ucTableCellOperateLayer_EditClick;
                    _ucTableCellOperateLayer.DeleteClick += _ucTableCellOperateLayer_DeleteClick;

                    this.Controls.Add(_ucTableCellOperateLayer);
                    // The filter sees messages for every control in the application's message
                    // loop, so the pointer over the child picture or label still reaches this
                    // cell; the Disposed handler unregisters it.
                    Application.AddMessageFilter(this);
                    this.Disposed += UcCardStyleTableCell_Disposed;
                }
            }
            else
            {
                // Both children take the click because together they cover almost the whole cell.
                this.picThumb.Click += picThumb_Click;
                this.lblName.Click += picThumb_Click;
            }
        }

        public string Title
        {
            get
            {
                return this.lblName.Text;
            }
            set
            {
                this.lblName.Text = value;
                this.Invalidate();
            }
        }

        public Color TitleForeColor
        {
            get
            {
                return this.lblName.ForeColor;
            }
            set
            {
                this.lblName.ForeColor = value;
                this.Invalidate();
            }
        }

        public ContentAlignment TextAlign
        {
            get { return this.lblName.TextAlign; }
            set
            {
                this.lblName.TextAlign = value;
                this.Invalidate();
            }
        }

        public Image Thumb
        {
            get
            {
                return this.picThumb.BackgroundImage;
            }
            set
            {
                this.picThumb.BackgroundImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Raised only in edit mode, from the overlay's edit action, with this cell as sender.
        /// </summary>
        public event EventHandler Editing;
        public event EventHandler Deleting;

        /// <summary>
        /// Reacts only to messages with code 0x0200 and compares the current screen pointer
        /// position with the cell's client area converted to screen coordinates. The Visible checks
        /// stop repeated messages from changing the z-order again each time.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (!DesignMode && _supportEdit && m.Msg == 0x0200)
            {
                if (RectangleToScreen(ClientRectangle).Contains(Control.MousePosition))
                {
                    if (!_ucTableCellOperateLayer.Visible)
                    {
                        _ucTableCellOperateLayer.Visible = true;
                        _ucTableCellOperateLayer.BringToFront();
                    }
                }
                else
                {
                    if (_ucTableCellOperateLayer.Visible)
                    {
                        _ucTableCellOperateLayer.SendToBack();
                        _ucTableCellOperateLayer.Visible = false;
                    }
                }
            }

            // Returning false lets every message continue to its target, so the filter only
            // observes.
            return false;
        }

        /// <summary>
        /// Re-raises the overlay's action with this cell as sender and passes the original event
        /// data through.
        /// </summary>
        private void _ucTableCellOperateLayer_DeleteClick(object sender, System.EventArgs e)
        {
            if (this.Deleting != null)
            {
                this.Deleting(this, e);
            }
        }

        private void _ucTableCellOperateLayer_EditClick(object sender, System.EventArgs e)
        {
            if (this.Editing != null)
            {
                this.Editing(this, e);
            }
        }

        private void UcCardStyleTableCell_Disposed(object sender, System.EventArgs e)
        {
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Selection only moves from false to true here, so clicking a selected cell keeps it
        /// selected but still raises Click.
        /// </summary>
        private void picThumb_Click(object sender, System.EventArgs e)
        {
            if (!_supportEdit && !this.Selected)
            {
                this.Selected = true;
            }

            this.OnClick(e);
        }

        [Browsable(false)]
        public bool Selected
        {
            // In edit mode this is always false, so OnPaint uses BorderColor whatever value is
            // stored.
            get { return _supportEdit ? false : _selected; }
            set
            {
                // Assigning the current value does nothing, so SelectStateChanged fires once per
                // real change.
                if (value != this._selected)
                {
                    this._selected = value;
                    this.Invalidate();
                    this.OnSelectStateChanged(new SelectStateChangedEventArgs(this._selected));
                }
            }
        }

        public event EventHandler<SelectStateChangedEventArgs> SelectStateChanged;

        /// <summary>
        /// 引发 SelectStateChanged 事件。
        /// </summary>
        /// <param name="e">包含事件数据的 SelectStateChangedEventArgs。</param>
        protected virtual void OnSelectStateChanged(SelectStateChangedEventArgs e)
        {
            if (this.SelectStateChanged != null)
            {
                this.SelectStateChanged(this, e);
            }
        }

        /// <summary>
        /// Always reports None and forces None onto the base, so no system border sits under the
        /// painted one.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle { get { return BorderStyle.None; } set { base.BorderStyle = BorderStyle.None; } }

        /// <summary>
        /// 获取或设置在未选择状态时的边框色。
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set 
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }

        public Color SelectedBorderColor
        {
            get { return this._selectedBorderColor; }
            set
            {
                this._selectedBorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 引发 System.Windows.Forms.Control.Paint 事件。
        /// </summary>
        /// <param name="e">一个 System.Windows.Forms.PaintEventArgs，其中包含事件数据。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var borderColor = this.Selected ? this.SelectedBorderColor : this.BorderColor;
            // A colour that is Empty or Transparent skips the border for that state.
            if (!borderColor.IsEmpty && borderColor != Color.Transparent)
            {
                // The picture sits at (2, 26) with size 106×122, so the rectangle is (1, 25) at
                // 108×124. The 2-pixel pen centred on it straddles the picture's edge and stays
                // inside the default 110×150 cell.
                var borderRect = new Rectangle(this.picThumb.Left - 1, this.picThumb.Top - 1, this.picThumb.Width + 2, this.picThumb.Height + 2);
                using (var pen = new Pen(borderColor, 2))
                {
                    e.Graphics.DrawRectangle(pen, borderRect);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the default 110×150 cell with the label across the top strip and the picture
        /// filling the rest, leaving 2-pixel margins. The picture is anchored on all four sides, so
        /// it stretches when the cell is resized while the label keeps its size. The picture's
        /// background image is zoomed to keep its aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
            this.picThumb = new PictureBox();
            this.lblName = new Label();
            ((ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();

            this.picThumb.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.picThumb.BackColor = Color.White;
            this.picThumb.BackgroundImageLayout = ImageLayout.Zoom;
            this.picThumb.Cursor = Cursors.Hand;
            this.picThumb.Location = new Point(2, 26);
            this.picThumb.Margin = new Padding(0);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new Size(106, 122);
            this.picThumb.TabIndex = 0;
            this.picThumb.TabStop = false;

            this.lblName.AccessibleName = "";
            this.lblName.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblName.ForeColor = Color.FromArgb(75, 96, 107);
            this.lblName.Location = new Point(2, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(104, 23);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "胸卡名称";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picThumb);
            this.Margin = new Padding(0);
            this.Name = "UcChestCardDesignSmallCell";
            this.Size = new Size(110, 150);
            ((ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
