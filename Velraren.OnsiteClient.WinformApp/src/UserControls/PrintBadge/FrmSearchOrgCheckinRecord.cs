/*
 * Serves as the filter dialog for check-in records. The constructor builds the controls, creates
 * the presenter with this form as its view and calls InitView. It then starts
 * RenderSearchDataAsync, which localizes the texts, awaits the presenter's spot lookup and binds
 * CheckinPoints to the combo box. Each date picker treats its MinDate as "no value" and shows it
 * blank. Confirm copies the on-screen values into RecordCondition and closes with OK, while cancel
 * and close set Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;


namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// 打印胸卡 筛选窗口
    /// </summary>
    public partial class FrmSearchOrgCheckinRecord : Velraren.OnsiteClient.BaseControls.FrmBase, Velraren.OnsiteClient.Views.ICheckinRecordSearchView
    {
        private readonly SearchCheckinPointRecordPersenter _persenter;
        public string RecordType { get; set; }
        public CheckinRecordCondition RecordCondition { get; set; }
        public List<Entity.Aggregates.CheckinPointAggregate.CheckinPoint> CheckinPoints { get; set; }


        /// <summary>
        /// The getter returns an empty list, or a one-item list holding the selected point's Id if
        /// that Id is not blank. The setter only uses the first id, and only once the combo's
        /// DataSource is a non-empty list of CheckinPoint. An id with no match leaves the current
        /// selection unchanged.
        /// </summary>
        public List<String> CheckInPointIds
        {
            get
            {
                var CheckInPointIds = new List<String>();
                var checkInPoint = cmbBox_CheckPoints.SelectedItem as Entity.Aggregates.CheckinPointAggregate.CheckinPoint;
                if (checkInPoint != null && !String.IsNullOrWhiteSpace(checkInPoint.Id))
                {
                    CheckInPointIds.Add(checkInPoint.Id);
                }
                return CheckInPointIds;
            }
            set
            {
                if (value != null && value.Any())
                {
                    var checkInPoints = cmbBox_CheckPoints.DataSource as List<Entity.Aggregates.CheckinPointAggregate.CheckinPoint>;
                    if (checkInPoints != null && checkInPoints.Any())
                    {
                        var checkPoint = checkInPoints.Find(x => x.Id == value[0]);
                        if (checkPoint != null)
                        {
                            //第一个被选中.
                            cmbBox_CheckPoints.SelectedItem = checkPoint;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 签到开始时间.
        /// </summary>
        public DateTime? CheckinTimeFrom
        {
            get
            {
                // MinDate stands for an unset time, so it is reported as null. Any other value is
                // returned as picked.
                return (time_CheckinTimeFrom.Value == time_CheckinTimeFrom.MinDate) ? (DateTime?)null : time_CheckinTimeFrom.Value;
            }
            set
            {
                // Null is stored as MinDate, which fires ValueChanged and blanks the display.
                time_CheckinTimeFrom.Value = value ?? time_CheckinTimeFrom.MinDate;
            }
        }
        /// <summary>
        /// 签到结束时间.
        /// </summary>
        public DateTime? CheckinTimeTo
        {
            get
            {
                return (time_CheckinTimeTo.Value == time_CheckinTimeTo.MinDate) ? (DateTime?)null : time_CheckinTimeTo.Value;
            }
            set
            {
                time_CheckinTimeTo.Value = value ?? time_CheckinTimeTo.MinDate;
            }
        }
        public string AttendeeTypeId { get; set; }

        public List<AttendeeType> AttendeeTypes { get; set; }
        /// <summary>
        /// 进出方向。
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// RenderSearchDataAsync is not awaited. Its label texts are set at once, but the combo
        /// binding and point selection run only after the presenter call completes, which may be
        /// after the constructor returns. The times and Direction below are applied after InitView,
        /// so they override anything it set.
        /// </summary>
        public FrmSearchOrgCheckinRecord(CheckinRecordCondition condition, string recordType)
        {
            InitializeComponent();
            this.RecordType = recordType;
            this._persenter = new SearchCheckinPointRecordPersenter(this);
            //绑定条件
            this.RecordCondition = condition;
            this._persenter.InitView();
            RenderSearchDataAsync();
            if (this.RecordCondition != null)
            {
                // Only non-null times are copied, so an absent bound keeps the picker's current
                // value. Direction is copied even when null.
                if (this.RecordCondition.CheckinTimeFrom != null)
                {
                    this.CheckinTimeFrom = this.RecordCondition.CheckinTimeFrom;
                }
                if (this.RecordCondition.CheckinTimeTo != null)
                {
                    this.CheckinTimeTo = this.RecordCondition.CheckinTimeTo;
                }
                this.Direction = this.RecordCondition.Direction;
            }

        }

        /// <summary>
        /// 渲染数据.
        /// </summary>
        private async System.Threading.Tasks.Task RenderSearchDataAsync()
        {
            this.lblTitle.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            this.lblClear.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("System_ListView_QueryReset", "重置条件");
            this.lblCkPointName.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("CheckinRecord_CheckInPointName", "签到点名称");
            this.lblCkTime.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("CheckinRecord_CurrentCheckinTime", "签到时间");
            this.btnSearch.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("BtnOk", "确定");
            this.btnCancel.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("System_Btn_Cancel", "取消");
            // A failed lookup is shown to the user and does not stop binding, so the combo gets
            // whatever CheckinPoints holds at that moment.
            try
            {
                await this._persenter.GetEventAllSpotsAsync();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            this.cmbBox_CheckPoints.DataSource = this.CheckinPoints;
            this.cmbBox_CheckPoints.DisplayMember = "Name";
            // This must come after the DataSource assignment, because the CheckInPointIds setter
            // finds points through DataSource.
            if (this.RecordCondition != null && this.RecordCondition.CheckInPointIds != null && this.RecordCondition.CheckInPointIds.Any())
            {
                this.CheckInPointIds = this.RecordCondition.CheckInPointIds;
            }

        }

        public void InitSearchViewData()
        {

        }

        private void FrmSearchCheckinRecord_Load(object sender, EventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The condition is built before DialogResult is set, so the caller sees the filled
            // condition once the dialog closes.
            BuildCondition();
            this.DialogResult = DialogResult.OK;
        }

        private void lblClear_Click(object sender, EventArgs e)
        {
            // Times go back to null, which means blank pickers. Direction and AttendeeTypeId
            // become empty strings rather than null. The point id list holds one empty id, so the
            // setter only matches a point whose Id equals "".
            this.CheckInPointIds = new List<String>() { "" };
            this.CheckinTimeFrom = null;
            this.CheckinTimeTo = null;
            this.Direction = "";
            this.AttendeeTypeId = "";
        }

        /// <summary>
        /// Cancel shares the close path, and both end with DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.btnClose_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 构建查询条件.
        /// </summary>
        public void BuildCondition()
        {
            if (this.RecordCondition == null)
            {
                this.RecordCondition = new CheckinRecordCondition();
            }
            this.RecordCondition.CheckInPointIds = this.CheckInPointIds;
            this.RecordCondition.CheckinTimeFrom = this.CheckinTimeFrom;
            this.RecordCondition.CheckinTimeTo = this.CheckinTimeTo;
            this.RecordCondition.AttendeeTypeId = this.AttendeeTypeId;
            this.RecordCondition.Direction = this.Direction;
        }

        /// <summary>
        /// A MinDate value is shown with a single-space format, so the field looks empty. Any other
        /// value is shown as "yyyy-MM-dd HH:mm", for example 2024-03-05 14:30.
        /// </summary>
        private void time_CheckinTimeFrom_ValueChanged(object sender, EventArgs e)
        {
            if (this.time_CheckinTimeFrom.Value == this.time_CheckinTimeFrom.MinDate)
            {
                this
                    .time_CheckinTimeFrom.Format = DateTimePickerFormat.Custom;
                this.time_CheckinTimeFrom.CustomFormat = " ";
            }
            else
            {
                this
                    .time_CheckinTimeFrom.Format = DateTimePickerFormat.Custom;
                this.time_CheckinTimeFrom.CustomFormat = "yyyy-MM-dd HH:mm";
            }
        }

        /// <summary>
        /// This mirrors the start picker: MinDate displays blank, anything else uses the
        /// minute-precision format.
        /// </summary>
        private void time_CheckinTimeTo_ValueChanged(object sender, EventArgs e)
        {
            if (this.time_CheckinTimeTo.Value == this.time_CheckinTimeTo.MinDate)
            {
                this
                    .time_CheckinTimeTo.Format = DateTimePickerFormat.Custom;
                this.time_CheckinTimeTo.CustomFormat = " ";
            }
            else
            {
                this
                    .time_CheckinTimeTo.Format = DateTimePickerFormat.Custom;
                this.time_CheckinTimeTo.CustomFormat = "yyyy-MM-dd HH:mm";
            }
        }

        /// <summary>
        /// On every activation the confirm button gets focus and the shadow style is switched on.
        /// </summary>
        private void FrmSearchCheckinRecord_Activated(object sender, EventArgs e)
        {
            this.btnSearch.Focus();
            this.EnableShadowStyle = true;
        }

    }
}
