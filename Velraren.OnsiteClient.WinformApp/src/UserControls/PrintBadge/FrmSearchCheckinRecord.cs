/*
 * Shows the filter dialog for check-in or access records and keeps a CheckinRecordCondition in
 * step with its controls. The constructor creates the presenter, fills the labels, binds the two
 * combo boxes and restores any earlier condition into the controls. Each condition field has a
 * property that reads or writes its control, so the presenter and BuildCondition both go through
 * the same mapping. On confirm, BuildCondition copies every property into RecordCondition, and the
 * form closes with OK, so the caller can read the new condition. Cancel, close and reset never
 * touch RecordCondition itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class FrmSearchCheckinRecord : BaseControls.FrmBase, ICheckinRecordSearchView
    {
        public string RecordType { get; set; }

        /// <summary>
        /// Starts as the object passed to the constructor and is filled in place by BuildCondition,
        /// so a caller holding that same instance sees the new values.
        /// </summary>
        public CheckinRecordCondition RecordCondition { get; set; }

        private readonly SearchCheckinPointRecordPersenter _persenter;

        /// <summary>
        /// recordType chooses the label set, condition holds the values to restore (it may be
        /// null), and attendeeTypes fills the category list.
        /// </summary>
        public FrmSearchCheckinRecord(CheckinRecordCondition condition, string recordType, List<AttendeeType> attendeeTypes)
        {
            InitializeComponent();
            this.RecordType = recordType;
            _persenter = new SearchCheckinPointRecordPersenter(this);
            RecordCondition = condition;
            _persenter.InitView();

            // This async void call runs only up to its first incomplete await and then returns, so
            // the combo boxes may be bound, and their selections restored, after the constructor
            // has finished.
            RenderSearchDataAsync();

            AttendeeTypes = attendeeTypes;
            if (RecordCondition != null)
            {
                if (RecordCondition.CheckinTimeFrom != null)
                {
                    // Times and direction can be restored here at once because their setters act
                    // on the pickers and radio buttons directly, with no bound list needed.
                    this.CheckinTimeFrom = RecordCondition.CheckinTimeFrom;
                }

                if (RecordCondition.CheckinTimeTo != null)
                {
                    this.CheckinTimeTo = RecordCondition.CheckinTimeTo;
                }
                this.Direction = RecordCondition.Direction;
            }
        }

        public List<CheckinPoint> CheckinPoints { get; set; }

        private async void RenderSearchDataAsync()
        {
            this.lblTitle.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");// "筛选";
            this.lblClear.Text = ResourceVisitor.GetString("System_ListView_QueryReset", "重置条件");// "重置条件";
            this.lblAtteTypeName.Text = ResourceVisitor.GetString("CheckinRecord_AttendeeTypeName", "参会人类别");// "参会人类别";
            // Only the exact value "Access" picks the access-control texts; any other value, null
            // included, gets the check-in texts. Each lookup supplies its own fallback text.
            if (RecordType == "Access")
            {
                this.lblCkPointName.Text = ResourceVisitor.GetString("CheckinRecord_CheckInPointName_Access", "门禁点名称");//"门禁点名称";
                this.lblCkTime.Text = ResourceVisitor.GetString("EventFields_AttendedTime", "入场时间");//"入场时间";
                this.lblDirection.Text = ResourceVisitor.GetString("CheckinRecord_Access_Mode", "门禁方向"); //"门禁方向";
                this.lblDirection_All.Text = ResourceVisitor.GetString("ComboBox_All", "全部");// "全部";
                this.lblDirection_In.Text = ResourceVisitor.GetString("CheckinRecord_Access_Entry", "签入");// "签入";
                this.lblDirection_Out.Text = ResourceVisitor.GetString("CheckinRecord_Access_Exit", "签出");// "签出";
            }
            else
            {
                this.lblCkPointName.Text = ResourceVisitor.GetString("CheckinRecord_CheckInPointName", "签到点名称");//"签到点名称";
                this.lblCkTime.Text = ResourceVisitor.GetString("CheckinRecord_CurrentCheckinTime", "签到时间");//"签到时间";
                this.lblDirection.Text = ResourceVisitor.GetString("CheckinRecord_Checkin_Direction", "签到方向");//"签到方向";
                this.lblDirection_All.Text = ResourceVisitor.GetString("ComboBox_All", "全部");// "全部";
                this.lblDirection_In.Text = ResourceVisitor.GetString("CheckinRecord_Checkin_Direction_In", "签入");// "签入";
                this.lblDirection_Out.Text = ResourceVisitor.GetString("CheckinRecord_Checkin_Direction_Out", "签出");// "签出";
            }

            this.btnSearch.Text = ResourceVisitor.GetString("BtnOk", "确定");
            this.btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel", "取消");

            // 签到点
            await _persenter.GetEventAllSpotsAsync();

            // CheckinPoints is read only after the presenter's spot query has been awaited, so the
            // list is bound once that query is done.
            cmbBox_CheckPoints.DataSource = this.CheckinPoints;
            cmbBox_CheckPoints.DisplayMember = "Name";
            // 参会人类别
            cmbBox_AttendeeType.DataSource = this.AttendeeTypes;
            cmbBox_AttendeeType.DisplayMember = "Name";

            // Point and category are restored only after binding, because their setters look the
            // item up in the combo box's DataSource and do nothing while it is not yet a list.
            if (RecordCondition != null)
            {
                if (RecordCondition.CheckInPointIds != null && RecordCondition.CheckInPointIds.Any())
                {
                    this.CheckInPointIds = RecordCondition.CheckInPointIds;
                }

                if (!string.IsNullOrWhiteSpace(RecordCondition.AttendeeTypeId))
                {
                    this.AttendeeTypeId = RecordCondition.AttendeeTypeId;
                }
            }
        }

        /// <summary>
        /// 搜索条件的签到点ID
        /// </summary>
        public List<string> CheckInPointIds
        {
            // Returns a list with zero or one id: the selected point's id, left out when nothing
            // is selected or the id is blank.
            get
            {
                var ids = new List<string>();
                var selectedCkP = cmbBox_CheckPoints.SelectedItem as CheckinPoint;
                if (selectedCkP != null && !string.IsNullOrWhiteSpace(selectedCkP.Id))
                    ids.Add(selectedCkP.Id);
                return ids;
            }
            // Only value[0] is used. The selection changes only when a bound point has exactly
            // that id; otherwise the current selection stays.
            set
            {
                if (value != null && value.Any())
                {
                    var ckPoints = cmbBox_CheckPoints.DataSource as List<CheckinPoint>;
                    if (ckPoints != null && ckPoints.Any())
                    {
                        var selectedCkP = ckPoints.Find(x => x.Id == value[0]);
                        if (selectedCkP != null)
                            cmbBox_CheckPoints.SelectedItem = selectedCkP;
                    }
                }
            }
        }

        public DateTime? CheckinTimeFrom
        {
            get
            {
                // The picker's MinDate stands for no lower bound, so a picker left at MinDate
                // gives null rather than a date.
                if (this.time_CheckinTimeFrom.Value == this.time_CheckinTimeFrom.MinDate)
                    return null;
                return this.time_CheckinTimeFrom.Value;
            }
            set
            {
                // A null value is stored as MinDate, which the ValueChanged handler then shows as
                // a blank field.
                this.time_CheckinTimeFrom.Value = value == null ? this.time_CheckinTimeFrom.MinDate : value.Value;
            }
        }

        public DateTime? CheckinTimeTo
        {
            get
            {
                if (this.time_CheckinTimeTo.Value == this.time_CheckinTimeTo.MinDate)
                    return null;
                return this.time_CheckinTimeTo.Value;
            }
            set
            {
                this.time_CheckinTimeTo.Value = value == null ? this.time_CheckinTimeTo.MinDate : value.Value;
            }
        }

        public string AttendeeTypeId
        {
            get
            {
                var attendeeType = cmbBox_AttendeeType.SelectedItem as AttendeeType;
                // With no selected category it returns an empty string, never null.
                if (attendeeType == null)
                    return "";
                return attendeeType.Id;
            }
            // Like the point setter, it changes the selection only on an exact id match in the
            // bound list and otherwise leaves it as it is.
            set
            {
                var attendeeTypes = this.cmbBox_AttendeeType.DataSource as List<AttendeeType>;
                if (attendeeTypes != null && attendeeTypes.Any())
                {
                    var selectedAttType = attendeeTypes.Find(x => x.Id == value);
                    if (selectedAttType != null)
                        this.cmbBox_AttendeeType.SelectedItem = selectedAttType;
                }
            }
        }

        public string Direction
        {
            // "All" is returned as an empty string, and so is the case where no button is checked.
            get
            {
                if (rdBtnDirection_all.Checked)
                    return "";
                if (rdBtnDirection_in.Checked)
                    return "In";
                if (rdBtnDirection_out.Checked)
                    return "Out";

                return "";
            }
            set
            {
                // Any value other than "In" or "Out", null included, checks "all". Checking one
                // radio button unchecks the others in the same container.
                switch (value)
                {
                    case "In": rdBtnDirection_in.Checked = true; break;
                    case "Out": rdBtnDirection_out.Checked = true; break;
                    default:
                        rdBtnDirection_all.Checked = true;
                        break;
                }
            }
        }


        public List<AttendeeType> AttendeeTypes { get; set; }

        public void InitSearchViewData()
        {
        }

        private void FrmSearchCheckinRecord_Load(object sender, EventArgs e)
        {
            
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The condition is built before DialogResult is set, because setting DialogResult
            // closes a modal form and the caller reads RecordCondition afterwards.
            BuildCondition();
            this.DialogResult = DialogResult.OK;
        }

        private void lblClear_Click(object sender, EventArgs e)
        {
            this.CheckInPointIds = new List<string>() {"" };

            // Setting the times to null puts the pickers back at MinDate, and their ValueChanged
            // handlers then blank the text.
            this.CheckinTimeFrom = null;
            this.CheckinTimeTo = null;
            // An empty string falls to the setter's default case, which checks the "all" button.
            this.Direction = "";
            this.AttendeeTypeId = "";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel goes through the close handler, so both buttons end with DialogResult.Cancel
            // and leave RecordCondition as it was.
            btnClose_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public void BuildCondition()
        {
            // When the dialog was opened without a condition, a new one is created here so that
            // the caller always finds a result after OK.
            if(this.RecordCondition == null)
            {
                this.RecordCondition = new CheckinRecordCondition();
            }
            // All five fields are overwritten every time, so a filter the user cleared becomes an
            // empty list, null or empty string rather than keeping its old value.
            this.RecordCondition.CheckInPointIds = CheckInPointIds;
            this.RecordCondition.CheckinTimeFrom = CheckinTimeFrom;

            this.RecordCondition.CheckinTimeTo = CheckinTimeTo;

            this.RecordCondition.AttendeeTypeId = AttendeeTypeId;

            this.RecordCondition.Direction = Direction;
        }

        private void time_CheckinTimeFrom_ValueChanged(object sender, EventArgs e)
        {
            // A custom format of a single space makes the picker show empty text while its value
            // sits at MinDate; any other value is shown as year-month-day hour:minute.
            if (this.time_CheckinTimeFrom.Value == this.time_CheckinTimeFrom.MinDate)
            {
                time_CheckinTimeFrom.Format = DateTimePickerFormat.Custom;
                time_CheckinTimeFrom.CustomFormat = " ";
            }
            else
            {
                time_CheckinTimeFrom.Format = DateTimePickerFormat.Custom;
                time_CheckinTimeFrom.CustomFormat = "yyyy-MM-dd HH:mm";
            }
        }

        private void time_CheckinTimeTo_ValueChanged(object sender, EventArgs e)
        {
            // Same display rule as the lower bound, so the two pickers look alike when empty or
            // set.
            if (this.time_CheckinTimeTo.Value == this.time_CheckinTimeTo.MinDate)
            {
                time_CheckinTimeTo.Format = DateTimePickerFormat.Custom;
                time_CheckinTimeTo.CustomFormat = " ";
            }
            else
            {
                time_CheckinTimeTo.Format = DateTimePickerFormat.Custom;
                time_CheckinTimeTo.CustomFormat = "yyyy-MM-dd HH:mm";
            }
        }

        private void FrmSearchCheckinRecord_Activated(object sender, EventArgs e)
        {
            // This runs on every activation, not just the first, so focus goes back to the confirm
            // button each time the dialog is brought to the front.
            btnSearch.Focus();
            EnableShadowStyle = true;
        }
    }
}
