/*
 * Builds an attendee filter from fields staff tick in the picker tab, and can replay a filter
 * passed in. The constructor starts InitSearchViewAsync without awaiting it, so the picker and any
 * restored rows appear after the presenter's InitSearchView completes. Each ticked field becomes a
 * UCFieldCondition row in panelConditons whose Name is the field Id, and both removal paths look
 * rows and picker entries up by that name. On OK, BuildCondition turns the rows and the AND/OR
 * radio into SearchCondition.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class FrmSearchAttendee : Velraren.OnsiteClient.BaseControls.FrmBase, IAttendeeSearchView
    {
        /// <summary>
        /// Holds the condition handed in until OK is pressed, then the rebuilt condition, or null
        /// if no rows were left.
        /// </summary>
        public AttendeeCondition SearchCondition { get; set; }

        public Dictionary<string, string> AttendeeTypes { get; set; }

        public Dictionary<string, string> Tickets { get; set; }

        public Dictionary<string, string> ExhibitorTypes { get; set; }

        public List<BventField> AllFields { get; set; }

        AttendeeSearchPersenter _persenter { get; set; }
        public string BventId { get; set; }

        public List<string> IncludeFieldType { get; set; }

        public Dictionary<string, string> FieldGroups { get; set; }

        /// <summary>
        /// Keyed by group key; every key must also be in FieldGroups, because the section title
        /// lookup indexes FieldGroups directly and throws KeyNotFoundException otherwise.
        /// </summary>
        public Dictionary<string, List<BventField>> SearchFields { get; set; }
        public List<string> ExcludeFieldName { get; set; }

        public FrmSearchAttendee(AttendeeCondition attendeeCondition, Dictionary<string, string> attendeeTypes, Dictionary<string, string> tickets)
        {
            InitializeComponent();

            this.AttendeeTypes = attendeeTypes;
            this.Tickets = tickets;

            this._persenter = new AttendeeSearchPersenter(this);
            this._persenter.InitView();

            panelConditons.AutoScroll = true;
            // Zero horizontal maximum, a hidden horizontal bar and no wrapping keep the rows in
            // one vertical column that scrolls only up and down.
            panelConditons.HorizontalScroll.Maximum = 0;
            panelConditons.WrapContents = false;
            panelConditons.HorizontalScroll.Visible = false;

            flowPanelConditionFields.AutoScroll = true;
            flowPanelConditionFields.HorizontalScroll.Maximum = 0;
            flowPanelConditionFields.HorizontalScroll.Visible = false;

            // Must be set before InitSearchViewAsync runs, because the replay after its await
            // reads this value.
            this.SearchCondition = attendeeCondition;

            this.InitSearchViewAsync();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Runs before DialogResult is set so SearchCondition already holds the new filter when
            // the modal dialog closes.
            this.BuildCondition();
            this.DialogResult = DialogResult.OK;
        }

        private void lblClear_Click(object sender, EventArgs e)
        {
            if (panelConditons.Controls.Count > 0)
            {
                // Rows are copied to a separate list first, so Remove is never called while
                // panelConditons.Controls is being enumerated.
                List<UCFieldCondition> list = new List<UCFieldCondition>();
                foreach (var policy in panelConditons.Controls)
                {
                    if (policy is UCFieldCondition)
                    {
                        list.Add(policy as UCFieldCondition);
                    }
                }
                if (list.Any())
                {
                    foreach (var item in list)
                    {
                        item.Remove();
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel and the close icon both leave SearchCondition as it was passed in.
            this.btnClose_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region IAttendeeSearchView

        async public void InitSearchViewAsync()
        {
            // Each text comes from resources, with the second argument used when the key has no
            // entry.
            lblTitle.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            lblClear.Text = ResourceVisitor.GetString("SearchAttendee_ClearFilter", "清空条件");
            lblCondition.Text = ResourceVisitor.GetString("SearchAttendee_Lable_Condition", "筛选规则");
            radioBtnAnd.Text = ResourceVisitor.GetString("SearchAttendee_Condition_And", "同时满足以下所有条件");
            radioBtnOr.Text = ResourceVisitor.GetString("SearchAttendee_Condition_Or", "满足以下任意1个条件");
            tabPageSetCondition.Text = ResourceVisitor.GetString("SearchAttendee_Lable_AddCondition", "添加筛选条件");
            btnSearch.Text = ResourceVisitor.GetString("BtnOk", "确定");
            btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel", "取消");

            // Awaited first because the loop below reads SearchFields and FieldGroups; the
            // continuation resumes on the UI thread, so adding controls afterwards is allowed.
            await this._persenter.InitSearchView();

            //Field
            foreach (var item in SearchFields)
            {
                // A group key such as Basic looks up SearchAttendee_FieldGroup_Basic and falls
                // back to the FieldGroups text for that key.
                var sectionTitle = ResourceVisitor.GetString("SearchAttendee_FieldGroup_" + item.Key, FieldGroups[item.Key]);
                // Groups with an empty field list get no section at all.
                if (item.Value.Any())
                {
                    var ucFields = new UCBventFieldList(sectionTitle, item.Value, this.SearchCondition);
                    ucFields.AutoSize = true;
                    ucFields.SelectBventField += UcFields_SelectBventField;
                    flowPanelConditionFields.Controls.Add(ucFields);
                }
            }
            //init search control condition as user selected
            if (this.SearchCondition != null)
            {
                // Runs only after every field list is added, so the restored rows sit next to a
                // fully built picker.
                this.InitSearchViewData();
            }
        }

        public void InitSearchViewData()
        {
            // A GroupOperator other than AND or OR leaves both radios unchecked, and
            // BuildCondition then yields OR because radioBtnAnd is not checked.
            radioBtnAnd.Checked = SearchCondition.GroupOperator == "AND";
            radioBtnOr.Checked = SearchCondition.GroupOperator == "OR";

            if (SearchCondition.FieldConditions.Any())
            {
                foreach (var item in SearchCondition.FieldConditions)
                {
                    // Matching is by FieldName; a saved condition whose field is no longer in
                    // AllFields is dropped without a row.
                    var bventField = AllFields.FirstOrDefault(x => x.FieldName == item.FieldName);
                    if (bventField != null)
                    {
                        AddFieldCondtion(bventField, item);
                    }
                }
            }
        }

        public void BuildCondition()
        {
            // Reset first so an empty panel returns null instead of the previous condition.
            this.SearchCondition = null;
            if (panelConditons.Controls.Count > 0)
            {
                this.SearchCondition = new AttendeeCondition()
                {
                     IsTemplate=false,
                     GroupOperator = radioBtnAnd.Checked? "AND" : "OR",
                     FieldConditions= new List<AttendeeFieldCondition>(),
                };

                // FieldConditions keeps the top-down order of the rows in the panel.
                foreach (var policy in panelConditons.Controls)
                {
                    UCFieldCondition uc = policy as UCFieldCondition;
                    SearchCondition.FieldConditions.Add(uc.GetAttendeeFieldCondition());
                }
            }
        }

        public void SaveConditionTemplate()
        {
            throw new NotSupportedException();
        }

        public void Search()
        {
            throw new NotSupportedException();
        }
        #endregion

        #region Event
        /// <summary>
        /// A tick adds a row with default values; an untick removes the row named after the field
        /// Id.
        /// </summary>
        private void UcFields_SelectBventField(BventField bventField, bool isChecked)
        {
            if (isChecked)
            {
                //add field default condition
                AddFieldCondtion(bventField, null);
            }
            else
            {
                DeleteFieldCondition(bventField.Id);
            }
        }
        #endregion

        #region Method
        private void AddFieldCondtion(BventField bventField, AttendeeFieldCondition fieldCondition)
        {
            var ucFieldCondition = new UCFieldCondition(bventField, fieldCondition);
            // This name is the key both DeleteFieldCondition and ChangeBventFieldUnCheck search
            // for.
            ucFieldCondition.Name = bventField.Id;
            ucFieldCondition.AutoSize = false;
            ucFieldCondition.Margin = new Padding(0);
            ucFieldCondition.DeleteCondition += UcFieldCondition_DeleteCondition;
            panelConditons.Controls.Add(ucFieldCondition);

            // The value is applied after the row is added, and only when restoring a non-empty
            // saved value.
            if (fieldCondition != null && !string.IsNullOrEmpty(fieldCondition.FieldValue))
            {
                ucFieldCondition.SetValue(fieldCondition.FieldValue);
            }
        }
        /// <summary>
        /// Does not remove the row itself; it only unticks the matching field in the picker.
        /// </summary>
        private void UcFieldCondition_DeleteCondition(string fieldId)
        {
            ChangeBventFieldUnCheck(fieldId);
        }
        private void ChangeBventFieldUnCheck(string fieldId)
        {
            // Searches nested controls because field entries sit inside UCBventFieldList sections
            // rather than directly in the panel; the first match is treated as a UCEventField.
            Control[] searchResult = flowPanelConditionFields.Controls.Find(fieldId, true);
            if (searchResult != null && searchResult.Any())
            {
                (searchResult[0] as UCEventField).IsChecked = false;
            }
        }
        private void DeleteFieldCondition(string fieldId)
        {
            // Rows are direct children of panelConditons, so no nested search is needed; only the
            // first row with this name is removed.
            Control[] searchResult = panelConditons.Controls.Find(fieldId, false);
            if (searchResult != null && searchResult.Any())
            {
                panelConditons.Controls.Remove(searchResult[0]);
            }
        }
        #endregion
    }
}
