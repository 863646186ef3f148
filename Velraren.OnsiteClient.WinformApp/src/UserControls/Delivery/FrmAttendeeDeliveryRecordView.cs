/*
 * Shows which goods one attendee has collected. The presenter is built with this form as its view
 * and supplies delivery records through Entites, and each assignment rebuilds the grid in
 * BindData. Records are merged by item, so each item shows once with its summed quantity.
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public class FrmAttendeeDeliveryRecordView : FrmBase, IAttendeeDeliveryRecordDetailView
    {
        /// <summary>
        /// Built in the constructor with this form as its view and used only there, for the
        /// InitView call.
        /// </summary>
        private readonly AttendeeDeliveryRecordPersenter _persenter;

        /// <summary>
        /// Backing field for Entites. It may hold null, which BindData treats as an empty list and
        /// so shows an empty grid.
        /// </summary>
        private IList<DeliveryRecord> _list;

        private System.ComponentModel.IContainer components;

        private MouseEnterStyleExLabel btnClose;

        private MouseEnterStyleExLabel lblTitle;

        private AutoDrawBorderPanel autoDrawBorderPanel1;

        private MouseEnterStyleExButton btnEnter;

        private DataGridViewEx dgvDeliveryRecord;

        private DataGridViewTextBoxColumn colItemName;

        private DataGridViewTextBoxColumn colQuantity;

        /// <summary>
        /// The constructor's null check means this is never null.
        /// </summary>
        public Attendee OwnerAttendee { get; private set; }

        /// <inheritdoc/>
        public IList<DeliveryRecord> Entites
        {
            get => _list;
            set
            {
                _list = value;
                // Every assignment rebuilds the whole grid from the new list.
                this.SafeRunMethod(BindData);
            }
        }

        /// <summary>
        /// A null attendee throws before any control is built. The presenter is created only after
        /// InitializeComponent, so if InitView assigns Entites, BindData already finds the grid in
        /// place instead of a null field.
        /// </summary>
        public FrmAttendeeDeliveryRecordView(Attendee attendee)
        {
            OwnerAttendee = attendee ?? throw new ArgumentNullException(nameof(attendee));
            // Must run before the lines below, which replace the designer's texts and headers with
            // localized ones.
            InitializeComponent();

            _persenter = new AttendeeDeliveryRecordPersenter(this);
            _persenter.InitView();
            lblTitle.Text = ResourceVisitor.GetString("CheckinResultView_Btn_DeliveryRecord", "查看核销记录");
            btnEnter.Text = ResourceVisitor.GetString("BtnOk", "");
            colItemName.HeaderText = ResourceVisitor.GetString("RedeemGoods_ItemName", "");
            colQuantity.HeaderText = ResourceVisitor.GetString("RedeemGoods_Quantity", "");
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. This gives the same result as btnEnter,
            // whose DialogResult is also Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs through SafeRunMethod on each Entites assignment. GroupBy keeps the order in which
        /// each ItemId first appears, so rows follow the order of the records and their details
        /// rather than being sorted. An item repeated across several records still gives one row.
        /// </summary>
        private void BindData()
        {
            // Clearing first keeps a later assignment from adding duplicate rows.
            dgvDeliveryRecord.Rows.Clear();
            // Details from all records with non-empty Details are flattened and grouped by ItemId.
            // For example, details (A,2), (A,1) and (B,3) give rows A=3 and B=3.
            foreach (var item in (Entites ?? new List<DeliveryRecord>()).Where(t => !t.Details.IsEmpty()).SelectMany(t=>t.Details).GroupBy(t=>t.ItemId))
            {
                // A group is never empty, so FirstOrDefault always yields a detail to supply the
                // name.
                dgvDeliveryRecord.Rows.Add(item.FirstOrDefault().ItemName, item.Sum(t=>t.Quantity));
                // The row just added is the last row, so its Tag holds that group's ItemId.
                dgvDeliveryRecord.Rows[dgvDeliveryRecord.Rows.Count-1].Tag = item.Key;
            }
        }

        /// <summary>
        /// Releases the designer container, when one exists, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid sits inside the bordered panel at its top-left corner, and both are 540 by 333.
        /// The column widths of 200 and 340 add up to exactly 540, so the two columns fill the grid
        /// with no empty strip. Layout stays suspended until the end, so all controls are sized and
        /// placed in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            lblTitle = new MouseEnterStyleExLabel();
            btnClose = new MouseEnterStyleExLabel();
            autoDrawBorderPanel1 = new AutoDrawBorderPanel();
            dgvDeliveryRecord = new DataGridViewEx();
            btnEnter = new MouseEnterStyleExButton();
            colItemName = new DataGridViewTextBoxColumn();
            colQuantity = new DataGridViewTextBoxColumn();
            autoDrawBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDeliveryRecord).BeginInit();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.ActionBehavior = null;
            lblTitle.ActionDataType = null;
            lblTitle.ActionDescription = null;
            lblTitle.ActionName = null;
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.IsOnlineOperation = false;
            lblTitle.Location = new Point(20, 10);
            lblTitle.MouseEnterBackColor = Color.Empty;
            lblTitle.MouseEnterBackgroundImage = null;
            lblTitle.MouseEnterFont = null;
            lblTitle.MouseEnterForeColor = Color.Empty;
            lblTitle.Name = "lblTitle";
            lblTitle.NotSupportBackgroundImage = null;
            lblTitle.NotSupportFont = null;
            lblTitle.NotSupportForeColor = Color.Empty;
            lblTitle.NotSupportLanClientModel = false;
            lblTitle.NotSupportOfflineModel = false;
            lblTitle.NotSupportPartialClientModel = false;
            lblTitle.Size = new Size(121, 20);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "查看已核销的商品";
            lblTitle.ToolTipText = null;
            // 
            // btnClose
            // 
            btnClose.ActionBehavior = null;
            btnClose.ActionDataType = null;
            btnClose.ActionDescription = null;
            btnClose.ActionName = null;
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            btnClose.Cursor = Cursors.Hand;
            btnClose.Image = Resources.icon_close;
            btnClose.IsOnlineOperation = false;
            btnClose.Location = new Point(577, 9);
            btnClose.Margin = new Padding(0, 0, 12, 0);
            btnClose.MouseEnterBackColor = Color.Empty;
            btnClose.MouseEnterBackgroundImage = null;
            btnClose.MouseEnterFont = null;
            btnClose.MouseEnterForeColor = Color.Empty;
            btnClose.Name = "btnClose";
            btnClose.NotSupportBackgroundImage = null;
            btnClose.NotSupportFont = null;
            btnClose.NotSupportForeColor = Color.Empty;
            btnClose.NotSupportLanClientModel = false;
            btnClose.NotSupportOfflineModel = false;
            btnClose.NotSupportPartialClientModel = false;
            btnClose.Size = new Size(14, 14);
            btnClose.TabIndex = 3;
            btnClose.ToolTipText = null;
            btnClose.Click += BtnClose_Click;
            // 
            // autoDrawBorderPanel1
            // 
            autoDrawBorderPanel1.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            autoDrawBorderPanel1.BorderColor = Color.FromArgb(227, 227, 227);
            autoDrawBorderPanel1.BorderType = BorderType.Bottom;
            autoDrawBorderPanel1.Controls.Add(dgvDeliveryRecord);
            autoDrawBorderPanel1.Location = new Point(30, 86);
            autoDrawBorderPanel1.Margin = new Padding(0);
            autoDrawBorderPanel1.Name = "autoDrawBorderPanel1";
            autoDrawBorderPanel1.Size = new Size(540, 333);
            autoDrawBorderPanel1.TabIndex = 4;
            autoDrawBorderPanel1.ViewImage = null;
            autoDrawBorderPanel1.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // dgvDeliveryRecord
            // 
            dgvDeliveryRecord.AllowUserToAddRows = false;
            dgvDeliveryRecord.AllowUserToDeleteRows = false;
            dgvDeliveryRecord.AllowUserToResizeColumns = false;
            dgvDeliveryRecord.AllowUserToResizeRows = false;
            dgvDeliveryRecord.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvDeliveryRecord.BackgroundColor = Color.White;
            dgvDeliveryRecord.BorderStyle = BorderStyle.None;
            dgvDeliveryRecord.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvDeliveryRecord.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = Color.White;
            columnHeaderStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            columnHeaderStyle.ForeColor = Color.FromArgb(127, 127, 127, 127);
            columnHeaderStyle.SelectionBackColor = Color.White;
            columnHeaderStyle.SelectionForeColor = Color.FromArgb(127, 127, 127, 127);
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgvDeliveryRecord.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dgvDeliveryRecord.ColumnHeadersHeight = 36;
            dgvDeliveryRecord.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvDeliveryRecord.Columns.AddRange(new DataGridViewColumn[] { colItemName, colQuantity });
            dgvDeliveryRecord.Cursor = Cursors.Default;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            defaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            defaultCellStyle.ForeColor = Color.FromArgb(49, 50, 57);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(49, 50, 57);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvDeliveryRecord.DefaultCellStyle = defaultCellStyle;
            dgvDeliveryRecord.EnableAutoScaleWidth = true;
            dgvDeliveryRecord.EnableHeadersVisualStyles = false;
            dgvDeliveryRecord.GridColor = Color.FromArgb(236, 235, 240);
            dgvDeliveryRecord.IsSelectedAllPage = false;
            dgvDeliveryRecord.Location = new Point(0, 0);
            dgvDeliveryRecord.Margin = new Padding(0);
            dgvDeliveryRecord.MultiSelect = false;
            dgvDeliveryRecord.Name = "dgvDeliveryRecord";
            dgvDeliveryRecord.ReadOnly = true;
            dgvDeliveryRecord.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(252, 252, 252);
            rowHeaderStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rowHeaderStyle.ForeColor = Color.Black;
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            rowHeaderStyle.SelectionForeColor = Color.Black;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgvDeliveryRecord.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dgvDeliveryRecord.RowHeadersVisible = false;
            dgvDeliveryRecord.RowHeadersWidth = 20;
            dgvDeliveryRecord.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvDeliveryRecord.RowTemplate.Height = 36;
            dgvDeliveryRecord.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvDeliveryRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDeliveryRecord.ShowFirstRowTopHorizontalGrid = true;
            dgvDeliveryRecord.Size = new Size(540, 333);
            dgvDeliveryRecord.TabIndex = 11;
            // 
            // btnEnter
            // 
            btnEnter.ActionBehavior = null;
            btnEnter.ActionDataType = null;
            btnEnter.ActionDescription = null;
            btnEnter.ActionName = null;
            btnEnter.BackColor = Color.FromArgb(32, 97, 230);
            btnEnter.Cursor = Cursors.Hand;
            btnEnter.DialogResult = DialogResult.Cancel;
            btnEnter.FlatAppearance.MouseDownBackColor = Color.FromArgb(75, 101, 175);
            btnEnter.FlatAppearance.MouseOverBackColor = Color.FromArgb(75, 101, 175);
            btnEnter.FlatStyle = FlatStyle.Flat;
            btnEnter.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnEnter.ForeColor = Color.White;
            btnEnter.IsOnlineOperation = false;
            btnEnter.Location = new Point(485, 444);
            btnEnter.MouseEnterBackColor = Color.Empty;
            btnEnter.MouseEnterBackgroundImage = null;
            btnEnter.MouseEnterFont = null;
            btnEnter.MouseEnterForeColor = Color.Empty;
            btnEnter.Name = "btnEnter";
            btnEnter.NotSupportBackgroundImage = null;
            btnEnter.NotSupportFont = null;
            btnEnter.NotSupportForeColor = Color.Empty;
            btnEnter.NotSupportLanClientModel = false;
            btnEnter.NotSupportOfflineModel = false;
            btnEnter.NotSupportPartialClientModel = false;
            btnEnter.Selectable = false;
            btnEnter.Size = new Size(85, 32);
            btnEnter.TabIndex = 7;
            btnEnter.Text = "确定";
            btnEnter.ToolTipText = null;
            btnEnter.UseVisualStyleBackColor = false;
            // 
            // colItemName
            // 
            colItemName.Frozen = true;
            colItemName.HeaderText = "商品名称";
            colItemName.Name = "colItemName";
            colItemName.ReadOnly = true;
            colItemName.SortMode = DataGridViewColumnSortMode.NotSortable;
            colItemName.Width = 200;
            // 
            // colQuantity
            // 
            colQuantity.HeaderText = "商品数量";
            colQuantity.Name = "colQuantity";
            colQuantity.ReadOnly = true;
            colQuantity.SortMode = DataGridViewColumnSortMode.NotSortable;
            colQuantity.Width = 340;
            // 
            // FrmAttendeeDeliveryRecordView
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.White;
            ClientSize = new Size(600, 500);
            ControlBox = false;
            Controls.Add(btnEnter);
            Controls.Add(autoDrawBorderPanel1);
            Controls.Add(btnClose);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Name = "FrmAttendeeDeliveryRecordView";
            ShadowStyleImage = Resources.bg_shadow_narrow;
            ShadowThickness = 7;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "查看核销记录";
            autoDrawBorderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDeliveryRecord).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
