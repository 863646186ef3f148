/*
 * One card of the badge template list: cover picture, title, a 一证一码 switch, a 关联参会人 switch
 * with the attendee types the template applies to, and 筛选条件 / 复制 links. With edit support an
 * application-wide message filter shows a UcTableCellOperateLayer over the picture while the pointer
 * is on it, and its edit and delete labels are re-raised as Editing and Deleting. The switches never
 * flip by themselves: they raise UpdateIsPersonCode or UpdateAssociateAttendee (or Binding when
 * nothing is associated yet) and then show the template's own flags, so the card reads what the
 * list stored. ShowPersonCode refreshes the 一证一码 switch after the list changed it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.BadgeDesigner;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public class UcBadgeTemplateTableCell : UcBase, IMessageFilter
    {
        private readonly BadgeTemplate _design;
        private readonly bool _supportEdit;
        /// <summary>
        /// Null unless edit support is on outside design mode; only then are the filter and the
        /// Disposed handler that use it hooked.
        /// </summary>
        private readonly UcTableCellOperateLayer _editLayer;
        private Color _borderColor = Color.Empty;

        private IContainer components;
        private PictureBox picThumb;
        private Label lblTitle;
        private Label lblPersonCode;
        private SwitchButton switchPersonCode;
        private Label lblAssociate;
        private SwitchButton switchAssociate;
        private Label lblAttendeeTypes;
        private Label lblBinding;
        private Label lblCopy;
        private ToolTip toolTip1;

        /// <param name="design">the template shown on this card</param>
        /// <param name="conditions">attendee-type field conditions fetched for the list's ConditionIds, may be null</param>
        /// <param name="attendeeTypes">attendee type id to name, may be null</param>
        /// <param name="supportEdit">shows the edit/delete layer over the picture</param>
        public UcBadgeTemplateTableCell(BadgeTemplate design, List<AttendeeFieldCondition> conditions,
            Dictionary<string, string> attendeeTypes, bool supportEdit = false)
        {
            _design = design ?? throw new ArgumentNullException(nameof(design));
            _supportEdit = supportEdit;
            InitializeComponent();
            base.BorderStyle = BorderStyle.None;

            lblTitle.Text = design.Title;
            var typeNames = GetAttendeeTypeNames(design, conditions, attendeeTypes);
            lblAttendeeTypes.Text = "适用类型：" + (string.IsNullOrEmpty(typeNames) ? "全部" : typeNames);
            toolTip1.SetToolTip(lblAttendeeTypes, lblAttendeeTypes.Text);
            ShowPersonCode();
            ShowAssociateAttendee();

            // Without edit support the card only shows the template.
            switchPersonCode.Enabled = supportEdit;
            switchAssociate.Enabled = supportEdit;
            lblBinding.Visible = supportEdit;
            lblCopy.Visible = supportEdit;
            if (supportEdit && !DesignMode)
            {
                _editLayer = new UcTableCellOperateLayer
                {
                    Visible = false,
                    Size = picThumb.Size,
                    Location = picThumb.Location
                };
                _editLayer.EditClick += (s, e) => Editing?.Invoke(this, e);
                _editLayer.DeleteClick += (s, e) => Deleting?.Invoke(this, e);
                Controls.Add(_editLayer);
                Application.AddMessageFilter(this);
                Disposed += UcBadgeTemplateTableCell_Disposed;
            }
        }

        /// <summary>
        /// Names of the attendee types the template applies to: values of the field conditions
        /// under its ConditionId and of its own AttendeeTypeId conditions, ids turned into names
        /// through attendeeTypes.
        /// </summary>
        private static string GetAttendeeTypeNames(BadgeTemplate design, List<AttendeeFieldCondition> conditions,
            Dictionary<string, string> attendeeTypes)
        {
            var separators = new[] { ',', '|', ';' };
            var values = new List<string>();
            if (conditions != null && !string.IsNullOrWhiteSpace(design.ConditionId))
            {
                values.AddRange(conditions.Where(c => c.ConditionId == design.ConditionId && !string.IsNullOrWhiteSpace(c.FieldValue))
                    .SelectMany(c => c.FieldValue.Split(separators, StringSplitOptions.RemoveEmptyEntries)));
            }
            if (design.UseFilterCondition && design.Conditions != null)
            {
                values.AddRange(design.Conditions.Where(c => c.FieldName == "AttendeeTypeId" && !string.IsNullOrWhiteSpace(c.FieldValue))
                    .SelectMany(c => c.FieldValue.Split(separators, StringSplitOptions.RemoveEmptyEntries)));
            }
            var names = values.Select(v => v.Trim())
                .Select(v => attendeeTypes != null && attendeeTypes.TryGetValue(v, out var name) ? name : v)
                .Distinct();
            return string.Join("、", names);
        }

        public override string Title
        {
            get => lblTitle.Text;
            set => lblTitle.Text = value;
        }

        public Image Thumb
        {
            get => picThumb.BackgroundImage;
            set => picThumb.BackgroundImage = value;
        }

        public ContentAlignment TextAlign
        {
            get => lblTitle.TextAlign;
            set => lblTitle.TextAlign = value;
        }

        /// <summary>
        /// Frame drawn around the picture; Empty or Transparent draws none.
        /// </summary>
        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public event EventHandler Editing;

        public event EventHandler Deleting;

        public event EventHandler Copying;

        /// <summary>
        /// Asks to open the filter-condition page of this template.
        /// </summary>
        public event EventHandler Binding;

        /// <summary>
        /// Raised by the 一证一码 switch; the switch then shows the template's IsPersonCode again,
        /// and ShowPersonCode shows a change made later.
        /// </summary>
        public event EventHandler<CancelEventArgs> UpdateIsPersonCode;

        /// <summary>
        /// Raised by the 关联参会人 switch while the template is associated (switching it off).
        /// </summary>
        public event EventHandler<CancelEventArgs> UpdateAssociateAttendee;

        /// <summary>
        /// Shows the template's IsPersonCode on the 一证一码 switch.
        /// </summary>
        public void ShowPersonCode()
        {
            switchPersonCode.Opened = _design.IsPersonCode;
        }

        private void ShowAssociateAttendee()
        {
            switchAssociate.Opened = _design.UseFilterCondition;
            lblAttendeeTypes.Visible = _design.UseFilterCondition;
        }

        private void switchPersonCode_Switching(object sender, CancelEventArgs e)
        {
            UpdateIsPersonCode?.Invoke(this, e);
            // The list answers asynchronously and calls ShowPersonCode once it has stored the
            // change, so the click itself never flips the switch.
            e.Cancel = true;
        }

        private void switchAssociate_Switching(object sender, CancelEventArgs e)
        {
            if (_design.UseFilterCondition)
            {
                // The handler flips UseFilterCondition on the template before it starts saving,
                // so the template's flag is read back as soon as it returns.
                UpdateAssociateAttendee?.Invoke(this, e);
            }
            else
            {
                // Associating needs a condition, which is set on the filter-condition page.
                Binding?.Invoke(this, EventArgs.Empty);
            }
            e.Cancel = true;
            ShowAssociateAttendee();
        }

        private void lblBinding_Click(object sender, EventArgs e)
        {
            Binding?.Invoke(this, e);
        }

        private void lblCopy_Click(object sender, EventArgs e)
        {
            Copying?.Invoke(this, e);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // 0x0200 is WM_MOUSEMOVE: the layer shows while the pointer is over the picture.
            if (!DesignMode && _supportEdit && m.Msg == 0x0200)
            {
                if (RectangleToScreen(picThumb.Bounds).Contains(MousePosition))
                {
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
            return false;
        }

        private void UcBadgeTemplateTableCell_Disposed(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_borderColor.IsEmpty && _borderColor != Color.Transparent)
            {
                var borderRect = new Rectangle(picThumb.Left - 1, picThumb.Top - 1, picThumb.Width + 1, picThumb.Height + 1);
                using (var pen = new Pen(_borderColor))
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
        /// 180 by 360: the picture fills the top 238 pixels, then the title, the two switch rows,
        /// the attendee types and the links.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.picThumb = new PictureBox();
            this.lblTitle = new Label();
            this.lblPersonCode = new Label();
            this.switchPersonCode = new SwitchButton();
            this.lblAssociate = new Label();
            this.switchAssociate = new SwitchButton();
            this.lblAttendeeTypes = new Label();
            this.lblBinding = new Label();
            this.lblCopy = new Label();
            ((ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            var textFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            var grey = Color.FromArgb(102, 102, 102);
            var blue = Color.FromArgb(32, 97, 230);
            // 
            // picThumb
            // 
            this.picThumb.BackColor = Color.White;
            this.picThumb.BackgroundImageLayout = ImageLayout.Zoom;
            this.picThumb.Location = new Point(1, 1);
            this.picThumb.Margin = new Padding(0);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new Size(178, 238);
            this.picThumb.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.Location = new Point(0, 244);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(180, 23);
            this.lblTitle.Text = "胸卡名称";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPersonCode / switchPersonCode
            // 
            this.lblPersonCode.Font = textFont;
            this.lblPersonCode.ForeColor = grey;
            this.lblPersonCode.Location = new Point(0, 270);
            this.lblPersonCode.Name = "lblPersonCode";
            this.lblPersonCode.Size = new Size(120, 20);
            this.lblPersonCode.Text = "一证一码";
            this.lblPersonCode.TextAlign = ContentAlignment.MiddleLeft;
            this.switchPersonCode.BackColor = Color.White;
            this.switchPersonCode.ClosedBackColor = Color.FromArgb(213, 213, 223);
            this.switchPersonCode.OpenedBackColor = Color.FromArgb(75, 101, 175);
            this.switchPersonCode.Location = new Point(140, 270);
            this.switchPersonCode.Name = "switchPersonCode";
            this.switchPersonCode.Size = new Size(38, 20);
            this.switchPersonCode.Switching += new EventHandler<CancelEventArgs>(this.switchPersonCode_Switching);
            // 
            // lblAssociate / switchAssociate
            // 
            this.lblAssociate.Font = textFont;
            this.lblAssociate.ForeColor = grey;
            this.lblAssociate.Location = new Point(0, 294);
            this.lblAssociate.Name = "lblAssociate";
            this.lblAssociate.Size = new Size(120, 20);
            this.lblAssociate.Text = "关联参会人";
            this.lblAssociate.TextAlign = ContentAlignment.MiddleLeft;
            this.switchAssociate.BackColor = Color.White;
            this.switchAssociate.ClosedBackColor = Color.FromArgb(213, 213, 223);
            this.switchAssociate.OpenedBackColor = Color.FromArgb(75, 101, 175);
            this.switchAssociate.Location = new Point(140, 294);
            this.switchAssociate.Name = "switchAssociate";
            this.switchAssociate.Size = new Size(38, 20);
            this.switchAssociate.Switching += new EventHandler<CancelEventArgs>(this.switchAssociate_Switching);
            // 
            // lblAttendeeTypes
            // 
            this.lblAttendeeTypes.AutoEllipsis = true;
            this.lblAttendeeTypes.Font = textFont;
            this.lblAttendeeTypes.ForeColor = grey;
            this.lblAttendeeTypes.Location = new Point(0, 316);
            this.lblAttendeeTypes.Name = "lblAttendeeTypes";
            this.lblAttendeeTypes.Size = new Size(180, 18);
            this.lblAttendeeTypes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBinding / lblCopy
            // 
            this.lblBinding.AutoSize = true;
            this.lblBinding.Cursor = Cursors.Hand;
            this.lblBinding.Font = textFont;
            this.lblBinding.ForeColor = blue;
            this.lblBinding.Location = new Point(0, 338);
            this.lblBinding.Name = "lblBinding";
            this.lblBinding.Text = "筛选条件";
            this.lblBinding.Click += new EventHandler(this.lblBinding_Click);
            this.lblCopy.AutoSize = true;
            this.lblCopy.Cursor = Cursors.Hand;
            this.lblCopy.Font = textFont;
            this.lblCopy.ForeColor = blue;
            this.lblCopy.Location = new Point(90, 338);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Text = "复制";
            this.lblCopy.Click += new EventHandler(this.lblCopy_Click);
            // 
            // UcBadgeTemplateTableCell
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblBinding);
            this.Controls.Add(this.lblAttendeeTypes);
            this.Controls.Add(this.switchAssociate);
            this.Controls.Add(this.lblAssociate);
            this.Controls.Add(this.switchPersonCode);
            this.Controls.Add(this.lblPersonCode);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picThumb);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(0);
            this.Name = "UcBadgeTemplateTableCell";
            this.Size = new Size(180, 360);
            ((ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
