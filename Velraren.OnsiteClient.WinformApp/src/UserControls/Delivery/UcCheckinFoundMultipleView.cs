/*
 * Lists several attendees matched by one scan so the operator can pick whom to check in. The host
 * fills Entites, ScanRecord and CheckinFieldSettings before the control loads, and OnLoad builds
 * the grid from them. Decisions leave the control only as events. A row button raises
 * SelectAttendeeCheckin with the scan record and that attendee, and the link raises SearchOnline
 * with the scan record. Continue, or a click on empty space, raises ClickSpace, and Continue also
 * raises ClickContinue.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 签到查找到多个参会人, 选择其中一人签到
    /// </summary>
    public partial class UcCheckinFoundMultipleView : UcBase, ICheckinFoundMultipleView
    {
        /// <summary>
        /// The check-in mode supplies the text of each row's button.
        /// </summary>
        private readonly CheckInModes _checkinMode;

        public IList<Attendee> Entites { get; set; }
        public ScanRecord ScanRecord { get; set; }
        public CheckinPoint CurrentCheckInPoint { get; set; }
        public List<BventField> CheckinFieldSettings { get; set; }

        public event EventHandler ClickContinue;
        public event EventHandler ClickSpace;
        public event EventHandler<SearchOnlineEventArgs> SearchOnline;
        public event EventHandler<SelectAttendeeCheckinEventArgs> SelectAttendeeCheckin;

        public UcCheckinFoundMultipleView(CheckInModes checkinMode)
        {
            InitializeComponent();
            _checkinMode = checkinMode;
            this.btnContinue.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Continue", "继续签到");
            this.lkSearchOnline.Text = ResourceVisitor.GetString("CheckinResultView_Btn_SearchOnline", "在线查找");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BindData();
        }

        /// <summary>
        /// 每人一行: 操作列 + 签到显示字段
        /// </summary>
        private void BindData()
        {
            var attendees = this.Entites ?? new List<Attendee>();
            // Missing settings give a grid with only the button column. Sorting by SortId once
            // matters because both the columns and each row's values are built from this same
            // list, so they stay aligned.
            var fields = (this.CheckinFieldSettings ?? new List<BventField>()).OrderBy(p => p.SortId).ToList();
            this.lblStatus.Text = string.Format(ResourceVisitor.GetString("AttendeeFoundMultipleView_Tips_Checkin", "查找到 {0}人，请选择人员进行签到"), attendees.Count);

            // Clearing first leaves the grid with only the columns built here: the button column
            // at index 0, then one column per field.
            this.dgvAttendees.Columns.Clear();
            this.dgvAttendees.Columns.Add(new DataGridViewButtonColumn
            {
                Name = "colAction",
                HeaderText = ResourceVisitor.GetString("AttendeeList_Header_Action", "操作"),
                Text = _checkinMode.Code.GetCheckinBtnText(),
                UseColumnTextForButtonValue = true
            });
            foreach (var field in fields)
            {
                this.dgvAttendees.Columns.Add(field.FieldName, field.FieldName.GetAttendeeFieldDisplayName());
            }

            foreach (var attendee in attendees)
            {
                // The leading null fills the button column, whose cells show the column Text
                // because UseColumnTextForButtonValue is set. With two fields, a row holds three
                // values: null, then the two formatted field values.
                var values = new List<object> { null };
                values.AddRange(fields.Select(f => attendee.GetFormatedFieldValue(f, attendee.GetAttendeeFieldValue(f))));
                var rowIndex = this.dgvAttendees.Rows.Add(values.ToArray());
                // The row Tag keeps the attendee itself, so a button click maps straight back to
                // it.
                this.dgvAttendees.Rows[rowIndex].Tag = attendee;
            }
        }

        private void DgvAttendees_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The check ignores header clicks (row index -1) and any column except 0, the button
            // column.
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
            {
                return;
            }
            // Clicking the button of an attendee who fails CanCheckin does nothing and shows no
            // message.
            if (this.dgvAttendees.Rows[e.RowIndex].Tag is Attendee attendee && attendee.CanCheckin())
            {
                this.SelectAttendeeCheckin?.Invoke(this, new SelectAttendeeCheckinEventArgs(ScanRecord, attendee));
            }
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // ClickSpace fires first, with the button as sender, and then ClickContinue fires with
            // the control as sender.
            this.ClickSpace?.Invoke(sender, e);
            this.ClickContinue?.Invoke(this, e);
        }

        private void LkSearchOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.SearchOnline?.Invoke(this, new SearchOnlineEventArgs(this.ScanRecord));
        }

        private void space_Click(object sender, EventArgs e)
        {
            // The panel, status label and control background all route here, passing the clicked
            // control as sender.
            this.ClickSpace?.Invoke(sender, e);
        }
    }
}
