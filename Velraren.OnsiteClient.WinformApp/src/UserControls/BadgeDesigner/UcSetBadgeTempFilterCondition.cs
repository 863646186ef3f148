/*
 * Page that edits which attendees a badge template applies to: whether the filter condition is
 * used, how its conditions combine (并且/或者), and the attendee types checked from the event's
 * types. Save writes these into the template (the attendee types as one AttendeeTypeId condition,
 * other conditions kept), stores it through AddOrUpdateBadgeTemplatePresenter and raises
 * SaveSucceed; Back leaves without saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    /// <summary>
    /// The control acts as the view of its own presenter, which is built from this instance in the
    /// constructor.
    /// </summary>
    public class UcSetBadgeTempFilterCondition : UcBase, IAddOrUpdateBadgeTemplateView
    {
        /// <summary>
        /// Field name that BadgeTemplateCenter matches against the attendee's type name.
        /// </summary>
        private const string AttendeeTypeField = "AttendeeTypeId";

        private readonly AddOrUpdateBadgeTemplatePresenter _presenter;

        private CheckBox cbUseFilterCondition;
        private RadioButton rbAnd;
        private RadioButton rbOr;
        private CheckedListBox clbAttendeeTypes;
        private Button btnSave;
        private Button btnBack;

        public UcSetBadgeTempFilterCondition(BadgeTemplate design)
        {
            // A null template throws before any control is built.
            DataContext = design ?? throw new ArgumentNullException(nameof(design));
            InitializeComponent();
            _presenter = new AddOrUpdateBadgeTemplatePresenter(this);
        }

        /// <summary>
        /// The template is edited in place, so whoever passed it in sees the new values after a
        /// save.
        /// </summary>
        public BadgeTemplate DataContext { get; set; }

        public event EventHandler SaveSucceed;

        /// <summary>
        /// Because this is async void, OnLoad returns at the await, and the type list fills only
        /// after the event's types arrive.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cbUseFilterCondition.Checked = DataContext.UseFilterCondition;
            // Any code other than Or's, including an unset one, shows as And.
            rbOr.Checked = DataContext.ConditionLogicType == ConditionLogicType.Or.Code;
            rbAnd.Checked = !rbOr.Checked;

            // The stored values are type names (what BadgeTemplateCenter compares); ids are
            // accepted too.
            var stored = (DataContext.Conditions ?? new List<BadgeTempCondition>())
                .Where(c => c.FieldName == AttendeeTypeField && !string.IsNullOrWhiteSpace(c.FieldValue))
                .SelectMany(c => c.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                .ToList();
            var types = await _presenter.GetBventAttendeeTypesAsync();
            // Types with an empty key are skipped, and each item is added under its name (Value),
            // so the names are what Save writes.
            foreach (var type in types.Where(t => !string.IsNullOrEmpty(t.Key)))
            {
                // If the stored value is "嘉宾|媒体", the items named 嘉宾 and 媒体 come up checked, and a
                // stored id checks its type as well.
                clbAttendeeTypes.Items.Add(type.Value, stored.Contains(type.Value) || stored.Contains(type.Key));
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            var names = clbAttendeeTypes.CheckedItems.Cast<string>().ToList();
            // An empty selection is allowed only while the filter is off, and then the old
            // attendee-type condition is dropped with nothing to replace it.
            if (cbUseFilterCondition.Checked && !names.Any())
            {
                ShowWarning("请至少选择一个参会人类型！");
                return;
            }

            // These old values are kept so that a failed save can put the template back as it was.
            var oldUse = DataContext.UseFilterCondition;
            var oldLogic = DataContext.ConditionLogicType;
            var oldConditions = DataContext.Conditions;

            // This builds a new list that keeps the other fields' conditions and replaces every
            // AttendeeTypeId entry with one joined value: checking 嘉宾 and 媒体 gives "嘉宾|媒体".
            var conditions = (oldConditions ?? new List<BadgeTempCondition>())
                .Where(c => c.FieldName != AttendeeTypeField).ToList();
            if (names.Any())
            {
                conditions.Add(new BadgeTempCondition
                {
                    TemplateId = DataContext.Id,
                    BventId = DataContext.BventId,
                    FieldName = AttendeeTypeField,
                    DataType = "AttendeeType",
                    FieldAction = "EQ",
                    FieldValue = string.Join("|", names),
                    CreatedDate = DateTime.Now,
                    LatestUpdatedDate = DateTime.Now
                });
            }
            // The template is written before SaveAsync, because the save stores the template's
            // current values.
            DataContext.UseFilterCondition = cbUseFilterCondition.Checked;
            DataContext.ConditionLogicType = rbOr.Checked ? ConditionLogicType.Or.Code : ConditionLogicType.And.Code;
            DataContext.Conditions = conditions;

            bool saved;
            // Disabling the button stops a second click while the save is running.
            btnSave.Enabled = false;
            using (new LoadingLayer("正在保存...", this))
            {
                saved = await _presenter.SaveAsync(false);
            }
            btnSave.Enabled = true;
            if (!saved)
            {
                // All three fields are restored, so a failed save leaves the template as it was
                // loaded.
                DataContext.UseFilterCondition = oldUse;
                DataContext.ConditionLogicType = oldLogic;
                DataContext.Conditions = oldConditions;
                ShowError("保存失败！");
                return;
            }

            ShowMessage("保存成功！");
            // SaveSucceed is raised before GoBack and Dispose, so its handlers run while this page
            // still exists.
            SaveSucceed?.Invoke(this, EventArgs.Empty);
            MainContainer?.GoBack(false);
            Dispose();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Leaving this way never touches the template, so unsaved choices are simply lost.
            MainContainer?.GoBack(false);
            Dispose();
        }

        private void InitializeComponent()
        {
            var font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            var boldFont = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.cbUseFilterCondition = new CheckBox();
            this.rbAnd = new RadioButton();
            this.rbOr = new RadioButton();
            this.clbAttendeeTypes = new CheckedListBox();
            this.btnSave = new Button();
            this.btnBack = new Button();
            var lblLogic = new Label();
            var lblTypes = new Label();
            var panelLogic = new Panel();
            this.SuspendLayout();
            // 
            // cbUseFilterCondition
            // 
            this.cbUseFilterCondition.AutoSize = true;
            this.cbUseFilterCondition.Font = boldFont;
            this.cbUseFilterCondition.Location = new Point(40, 30);
            this.cbUseFilterCondition.Name = "cbUseFilterCondition";
            this.cbUseFilterCondition.Text = "按适用条件匹配参会人";
            // 
            // lblLogic, rbAnd, rbOr (in their own panel so they group apart)
            // 
            lblLogic.AutoSize = true;
            lblLogic.Font = boldFont;
            lblLogic.Location = new Point(40, 74);
            lblLogic.Text = "条件关系";
            panelLogic.Location = new Point(140, 68);
            panelLogic.Size = new Size(300, 30);
            this.rbAnd.AutoSize = true;
            this.rbAnd.Font = font;
            this.rbAnd.Location = new Point(0, 4);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Text = ConditionLogicType.And.Name;
            this.rbOr.AutoSize = true;
            this.rbOr.Font = font;
            this.rbOr.Location = new Point(100, 4);
            this.rbOr.Name = "rbOr";
            this.rbOr.Text = ConditionLogicType.Or.Name;
            panelLogic.Controls.Add(this.rbAnd);
            panelLogic.Controls.Add(this.rbOr);
            // 
            // lblTypes, clbAttendeeTypes
            // 
            lblTypes.AutoSize = true;
            lblTypes.Font = boldFont;
            lblTypes.Location = new Point(40, 116);
            lblTypes.Text = "参会人类型";
            this.clbAttendeeTypes.CheckOnClick = true;
            this.clbAttendeeTypes.Font = font;
            this.clbAttendeeTypes.Location = new Point(140, 112);
            this.clbAttendeeTypes.Name = "clbAttendeeTypes";
            this.clbAttendeeTypes.Size = new Size(300, 240);
            // 
            // btnBack, btnSave
            // 
            this.btnBack.BackColor = Color.White;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = font;
            this.btnBack.Location = new Point(140, 372);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(85, 32);
            this.btnBack.Text = "返回";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnSave.BackColor = Color.FromArgb(32, 97, 230);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = font;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(245, 372);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 32);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // UcSetBadgeTempFilterCondition
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.cbUseFilterCondition);
            this.Controls.Add(lblLogic);
            this.Controls.Add(panelLogic);
            this.Controls.Add(lblTypes);
            this.Controls.Add(this.clbAttendeeTypes);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Name = "UcSetBadgeTempFilterCondition";
            this.Size = new Size(880, 600);
            this.Title = "证件筛选条件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
