/*
 * Shows one screen style template as a 252 by 200 card with a cover picture, name and size labels,
 * and a switch whose Switching is passed on as Displaying. OnLoad fills the labels and starts a
 * BackgroundWorker that looks up the cover; the completed handler shows it, or a plain white
 * framed box if none is found. Without edit support, a click on the card or picture selects it,
 * and OnPaint frames the picture in the selected or normal color. With edit support, selection
 * always reads false. Instead, an application-wide message filter shows an overlay while the
 * pointer is over the picture, and the overlay's buttons are re-raised as Editing and Deleting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;

namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    /// <summary>
    /// Implements IMessageFilter so that, in edit mode, it sees pointer messages for the whole
    /// application, including ones aimed at the overlay.
    /// </summary>
    public class UcScreenTemplateTableCell : UcBase, IMessageFilter
    {
        /// <summary>
        /// Forwards with supportEdit false; a one-argument call binds here rather than to the
        /// overload with the optional parameter.
        /// </summary>
        public UcScreenTemplateTableCell(ScreenStyleTemplate template) : this(template, false)
        {
        }

        /// <summary>
        /// Runs the cover lookup off the UI thread; it is started in OnLoad.
        /// </summary>
        private readonly BackgroundWorker _loadCoverWorker = new BackgroundWorker();
        /// <summary>
        /// Empty means no frame is drawn; see OnPaint.
        /// </summary>
        private Color _borderColor = Color.Empty;
        private Color _selectedBorderColor = Color.Empty;
        /// <summary>
        /// Stays null unless edit support is on outside design mode; only then are the filter and
        /// the Disposed handler that use it hooked.
        /// </summary>
        private readonly UcScreenTemplateCellOperateLayer _editLayer;
        private bool _selected;
        private readonly bool _supportEdit;

        private IContainer components;
        private PictureBox picThumb;
        private Label lblName;
        private ToolTip toolTip1;
        private Label lblSize;
        private SwitchButton switchButton;
        private Label label1;

        public UcScreenTemplateTableCell(ScreenStyleTemplate template, bool supportEdit = false)
        {
            // A null template throws before any control is built, and Template is only set here,
            // so it is never null afterward.
            Template = template ?? throw new ArgumentNullException(nameof(template));
            _supportEdit = supportEdit;
            InitializeComponent();
            BorderStyle = BorderStyle.None;
            if (supportEdit)
            {
                if (!DesignMode)
                {
                    _editLayer = new UcScreenTemplateCellOperateLayer
                    {
                        Visible = false,
                        Location = new Point(0, 0),
                        BackColor = Color.FromArgb(9, 24, 64),
                        Alpha = 102
                    };
                    _editLayer.Editing += _editLayer_EditingClick;
                    _editLayer.Deleting += _editLayer_DeletingClick;
                    Controls.Add(_editLayer);
                    // Registers for messages the application dispatches; the Disposed handler
                    // hooked next removes it again.
                    Application.AddMessageFilter(this);
                    Disposed += UcScreenTemplateTableCell_Disposed;
                }
            }
            else
            {
                // Wired on both the card and the picture, because clicks on the picture don't
                // reach the card.
                Click += picThumb_Click;
                picThumb.Click += picThumb_Click;
            }
            _loadCoverWorker.DoWork += _loadCoverWorker_DoWork;
            _loadCoverWorker.RunWorkerCompleted += _loadCoverWorker_RunWorkerCompleted;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblName.Text = Template.Name;
            lblSize.Text = $"尺寸：{Template.Width} * {Template.Height}";
            // Labels are set first, so their text shows while the cover is still loading.
            _loadCoverWorker.RunWorkerAsync();
        }

        private void _loadCoverWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Leaves e.Result null when the path is blank or the image visitor finds nothing,
            // which the completed handler treats as no cover.
            if (!string.IsNullOrWhiteSpace(Template.CoverPath)
                && BventImageVisitorFactory.GetEventImageVisitor(Template.BventId).TryGetImage(EventImageType.ScreenTemplateBackground, Template.CoverPath, out Image cover))
            {
                e.Result = cover;
            }
        }

        private void _loadCoverWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result is Image thumb)
            {
                picThumb.BackgroundImage = thumb;
            }
            else
            {
                // Placeholder look: a white box with a single-line frame instead of an image.
                picThumb.BackgroundImage = null;
                picThumb.BackColor = Color.White;
                picThumb.BorderStyle = BorderStyle.FixedSingle;
                picThumb.ForeColor = Color.FromArgb(236, 235, 240);
            }
        }

        public ScreenStyleTemplate Template
        {
            get;
            private set;
        }

        private void picThumb_Click(object sender, System.EventArgs e)
        {
            // Only turns selection on; clearing it is left to whoever sets Selected.
            if (!_supportEdit && !Selected)
            {
                Selected = true;
            }
        }

        [Browsable(false)]
        public bool Selected
        {
            get
            {
                // Reads false whenever edit support is on, whatever was stored.
                return !_supportEdit && _selected;
            }
            set
            {
                // Repaints and raises SelectStateChanged only on an actual change, so setting the
                // same value twice fires once.
                if (value != _selected)
                {
                    _selected = value;
                    Invalidate();
                    OnSelectStateChanged(new SelectStateChangedEventArgs(_selected));
                }
            }
        }

        public event EventHandler<SelectStateChangedEventArgs> SelectStateChanged;


        protected virtual void OnSelectStateChanged(SelectStateChangedEventArgs e)
        {
            SelectStateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Hides the base property and pins it to None, so the only frame is the one OnPaint draws.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle
        {
            get
            {
                return BorderStyle.None;
            }
            set
            {
                base.BorderStyle = BorderStyle.None;
            }
        }

        public System.Drawing.Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public Color SelectedBorderColor
        {
            get => _selectedBorderColor;
            set
            {
                _selectedBorderColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var borderColor = Selected ? SelectedBorderColor : BorderColor;
            // An empty or Transparent color skips the frame.
            if (!borderColor.IsEmpty && borderColor != System.Drawing.Color.Transparent)
            {
                // At designer size, the picture at (1,1) sized 250 by 142 gives the rectangle
                // (0,0,251,143). DrawRectangle covers width plus one, so the lines fall at x 0 and
                // 251 and y 0 and 143, just outside the picture.
                var borderRect = new Rectangle(picThumb.Left - 1, picThumb.Top - 1, picThumb.Width + 1, picThumb.Height + 1);
                using (var pen = new System.Drawing.Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(pen, borderRect);
                }
            }
        }

        public event EventHandler Editing;

        public event EventHandler Deleting;

        public event EventHandler<CancelEventArgs> Displaying;

        public bool PreFilterMessage(ref Message m)
        {
            // Acts only in edit mode and only for the one message code checked; the picture bounds
            // are converted to screen coordinates to compare with MousePosition.
            if (!this.DesignMode && m.Msg == 0x0200 && _supportEdit)
            {
                var thumbBounds = this.RectangleToScreen(picThumb.ClientRectangle);
                if (thumbBounds.Contains(MousePosition))
                {
                    // The Visible checks keep repeated moves from re-showing or re-ordering the
                    // overlay.
                    if (!_editLayer.Visible)
                    {
                        _editLayer.Visible = true;
                        _editLayer.BringToFront();
                    }
                }
                else if (_editLayer.Visible)
                {
                    _editLayer.SendToBack();
                    _editLayer.Visible = false;
                }
            }
            // Returning false lets every message go on to its target, so the filter only watches.
            return false;
        }

        private void UcScreenTemplateTableCell_Disposed(object sender, System.EventArgs e)
        {
            // Unregisters the filter so the application stops calling into this disposed cell.
            Application.RemoveMessageFilter(this);
            _editLayer.Dispose();
        }

        private void switchButton_Switching(object sender, CancelEventArgs e)
        {
            // Passes the same CancelEventArgs instance, so a Cancel set by a handler is visible to
            // the switch once the call returns.
            Displaying?.Invoke(this, e);
        }

        public bool IsDisplayed
        {
            get
            {
                return switchButton.Opened;
            }
            set
            {
                switchButton.Opened = value;
            }
        }

        private void _editLayer_EditingClick(object sender, System.EventArgs e)
        {
            // Re-raised with the cell as sender, so listeners learn which template to edit or
            // delete.
            Editing?.Invoke(this, e);
        }

        private void _editLayer_DeletingClick(object sender, System.EventArgs e)
        {
            Deleting?.Invoke(this, e);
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
        /// At designer size the picture fills the top from y 1 to 143; the name and size labels sit
        /// below at y 156 and 180, with the switch and its caption to the right of the name row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.picThumb = new PictureBox();
            this.lblName = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.lblSize = new Label();
            this.switchButton = new SwitchButton();
            this.label1 = new Label();
            ((ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // picThumb
            // 
            this.picThumb.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.picThumb.BackColor = Color.Transparent;
            this.picThumb.BackgroundImageLayout = ImageLayout.Zoom;
            this.picThumb.Cursor = Cursors.Hand;
            this.picThumb.Location = new Point(1, 1);
            this.picThumb.Margin = new Padding(0);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new Size(250, 142);
            this.picThumb.TabIndex = 0;
            this.picThumb.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "";
            this.lblName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblName.ForeColor = Color.Black;
            this.lblName.Location = new Point(0, 156);
            this.lblName.Margin = new Padding(0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(170, 23);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "模板名称";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSize
            // 
            this.lblSize.AccessibleName = "";
            this.lblSize.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSize.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblSize.Location = new Point(0, 180);
            this.lblSize.Margin = new Padding(0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(180, 14);
            this.lblSize.TabIndex = 2;
            this.lblSize.Text = "尺寸";
            // 
            // switchButton
            // 
            this.switchButton.ActionBehavior = null;
            this.switchButton.ActionDataType = null;
            this.switchButton.ActionDescription = null;
            this.switchButton.ActionName = null;
            this.switchButton.BackColor = Color.White;
            this.switchButton.ClosedBackColor = Color.FromArgb(213, 213, 223);
            this.switchButton.ClosedForeColor = Color.White;
            this.switchButton.Cursor = Cursors.Hand;
            this.switchButton.IsOnlineOperation = false;
            this.switchButton.Location = new Point(176, 154);
            this.switchButton.Name = "switchButton";
            this.switchButton.Opened = false;
            this.switchButton.OpenedBackColor = Color.FromArgb(75, 101, 175);
            this.switchButton.OpenedForeColor = Color.White;
            this.switchButton.ShowText = false;
            this.switchButton.Size = new Size(40, 22);
            this.switchButton.TabIndex = 3;
            this.switchButton.Switching += new EventHandler<CancelEventArgs>(this.switchButton_Switching);
            // 
            // label1
            // 
            this.label1.AccessibleName = "";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(102, 102, 102);
            this.label1.Location = new Point(220, 154);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "使用";
            // 
            // UcScreenTemplateTableCell
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.switchButton);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picThumb);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(0);
            this.Name = "UcScreenTemplateTableCell";
            this.Size = new Size(252, 200);
            ((ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
