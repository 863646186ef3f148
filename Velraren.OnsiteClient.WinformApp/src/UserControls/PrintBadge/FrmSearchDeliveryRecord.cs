/*
 * Lets staff filter redemption records by check-in point, redemption time range and redemption
 * mode, and writes those choices back into a DeliveryRecordQuery. The constructor stores the query
 * and the list of points, then restores only the time range. The Load handler binds both combo
 * boxes and only afterwards restores the point and the mode, because their setters look up items
 * in the bound data sources. On each date picker, a value equal to MinDate means "no time chosen":
 * the getters turn it into null, the setters turn null back into it, and the ValueChanged handlers
 * show it as a blank box. Confirm fills the query and closes with OK, while cancel and close
 * return Cancel and leave the query alone.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class FrmSearchDeliveryRecord : FrmBase, IDeliveryRecordSearchView
    {
        /// <summary>
        /// 查询对象
        /// </summary>
        public DeliveryRecordQuery RecordQuery { get; set; }

        /// <summary>
        /// 签到点集合
        /// </summary>
        public List<CheckinPoint> CheckinPoints { get; set; }

        /// <summary>
        /// 签到点ID
        /// </summary>
        public List<string> CheckInPointIds
        {
            get
            {
                // A new list is built on every read and holds at most one id. It stays empty when
                // nothing is selected or the selected point has a blank Id, so the query then
                // carries no point filter.
                List<string> ids = new List<string>();

                var checkpoint = this.cmbBox_CheckPoints.SelectedItem as CheckinPoint;
                if (checkpoint != null && !string.IsNullOrWhiteSpace(checkpoint.Id))
                {
                    ids.Add(checkpoint.Id);
                }

                return ids;
            }
            set
            {
                // Only the first id is used. If that id matches no bound point, or this runs
                // before Load has set DataSource, the current selection stays as it is.
                if (value != null && value.Any())
                {
                    List<CheckinPoint> checkinPoints = this.cmbBox_CheckPoints.DataSource as List<CheckinPoint>;

                    if (checkinPoints != null && checkinPoints.Any())
                    {
                        CheckinPoint model = checkinPoints.Find(x => x.Id == value[0]);
                        if (model != null)
                        {
                            this.cmbBox_CheckPoints.SelectedItem = model;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 核销起始时间
        /// </summary>
        public DateTime? AddTimeFrom
        {
            get
            {
                // A picker value equal to MinDate becomes null, so a cleared picker adds no lower
                // time bound to the query.
                if (this.time_AddTimeFrom.Value != time_AddTimeFrom.MinDate)
                {
                    return this.time_AddTimeFrom.Value;
                }
                return null;
            }
            set
            {
                // Null is stored as MinDate, which the ValueChanged handler then shows as an empty
                // box.
                this.time_AddTimeFrom.Value = value.HasValue ? value.Value : this.time_AddTimeFrom.MinDate;
            }
        }

        /// <summary>
        /// 核销结束时间
        /// </summary>
        public DateTime? AddTimeTo
        {
            get
            {
                // Applies the same MinDate-means-null rule as AddTimeFrom, here to the upper
                // bound.
                if (this.time_AddTimeTo.Value != time_AddTimeTo.MinDate)
                {
                    return this.time_AddTimeTo.Value;
                }
                return null;
            }
            set
            {
                this.time_AddTimeTo.Value = value.HasValue ? value.Value : this.time_AddTimeTo.MinDate;
            }
        }
        /// <summary>
        /// 核销设备Id
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// 核销方式
        /// </summary>
        public string DeliveryMode
        {
            get
            {
                // Because the combo is bound through a BindingSource over the dictionary, each
                // item is a KeyValuePair whose Key is the mode code. No selection, or any other
                // item type, returns "", which means no mode filter.
                var selectedItem = this.cmbBox_DeliveryMode.SelectedItem;
                if (!(selectedItem is KeyValuePair<string, string>))
                {
                    return "";
                }
                var deliveryMode = (KeyValuePair<string, string>)selectedItem;
                return deliveryMode.Key;
            }
            set
            {
                // A null or empty key clears the selection, which means no mode filter; a bound
                // combo moves to its first item on the first -1 and clears on the second. An
                // unknown key is ignored. SelectedValue is matched against ValueMember "Key",
                // which Load sets.
                if (value == null || !value.Any())
                {
                    this.cmbBox_DeliveryMode.SelectedIndex = -1;
                    this.cmbBox_DeliveryMode.SelectedIndex = -1;
                }
                else if (DeliveryTypes.ContainsKey(value))
                {
                    this.cmbBox_DeliveryMode.SelectedValue = value;
                }
            }
        }

        /// <summary>
        /// Supplies the mode combo's items: each Key is the code written to the query and each
        /// Value is the text shown.
        /// </summary>
        private readonly Dictionary<string, string> DeliveryTypes = ResourceVisitor.ReplaceEnumResourceString<DeliveryType>();

        public FrmSearchDeliveryRecord(DeliveryRecordQuery recordQuery, List<CheckinPoint> checkinPoints)
        {
            InitializeComponent();

            this.RecordQuery = recordQuery;
            this.CheckinPoints = checkinPoints;

            // Only the time range can be restored here. The point and the mode need bound combos,
            // so Load restores them.
            if (this.RecordQuery != null)
            {
                InitSearchViewData();
            }
            this.lblTitle.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            this.lblClear.Text = ResourceVisitor.GetString("System_ListView_QueryReset", "重置条件");
            this.lblCkPointName.Text = ResourceVisitor.GetString("CheckinRecord_CheckInPointName", "签到点名称");
            this.lblRedemptionTime.Text = ResourceVisitor.GetString("DeliveryRecord_CreatedDate", "核销时间");
            this.lblMethod.Text = ResourceVisitor.GetString("DeliveryRecord_DeliveryMode", "核销方式");
            this.btnSearch.Text = ResourceVisitor.GetString("BtnOk", "确定");
            this.btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel", "取消");

        }
        public void InitSearchViewData()
        {
            // Only bounds present in the query are copied; a missing bound leaves the picker at
            // its designer value.
            if (RecordQuery.AddTimeFrom.HasValue)
            {
                this.AddTimeFrom = RecordQuery.AddTimeFrom;
            }

            if (RecordQuery.AddTimeTo.HasValue)
            {
                this.AddTimeTo = RecordQuery.AddTimeTo;
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The query is filled before DialogResult is set, so RecordQuery already holds the
            // choices when the modal dialog closes.
            BuildCondition();

            this.DialogResult = DialogResult.OK;
        }

        private void lblClear_Click(object sender, EventArgs e)
        {
            // Resetting changes only the controls; RecordQuery is not touched until the user
            // confirms.
            CheckInPointIds = new List<string> { "" };
            AddTimeFrom = null;
            AddTimeTo = null;
            DeliveryMode = "";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel takes the close button's path: both only set DialogResult to Cancel and leave
            // RecordQuery as it was passed in.
            this.btnClose_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public void BuildCondition()
        {
            // A query is created if none was passed, so RecordQuery is never null after confirm.
            // All four conditions are overwritten even when they are empty: an empty id list, null
            // times or a "" mode.
            if (this.RecordQuery == null)
            {
                this.RecordQuery = new DeliveryRecordQuery();
            }

            this.RecordQuery.CheckinPointIds = CheckInPointIds;
            this.RecordQuery.AddTimeFrom = this.AddTimeFrom;
            this.RecordQuery.AddTimeTo = this.AddTimeTo;
            this.RecordQuery.DeliveryMode = this.DeliveryMode;
        }

        private void time_CheckinTimeFrom_ValueChanged(object sender, EventArgs e)
        {
            // A single-space custom format shows nothing for the MinDate value; any other value is
            // shown down to the minute.
            if (this.time_AddTimeFrom.Value == this.time_AddTimeFrom.MinDate)
            {
                this.time_AddTimeFrom.Format = DateTimePickerFormat.Custom;
                this.time_AddTimeFrom.CustomFormat = " ";
            }
            else
            {
                this.time_AddTimeFrom.Format = DateTimePickerFormat.Custom;
                this.time_AddTimeFrom.CustomFormat = "yyyy-MM-dd HH:mm";
            }
        }
        private void time_CheckinTimeTo_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the lower-bound picker's display rule for the upper bound.
            if (this.time_AddTimeTo.Value == this.time_AddTimeTo.MinDate)
            {
                this.time_AddTimeTo.Format = DateTimePickerFormat.Custom;
                this.time_AddTimeTo.CustomFormat = " ";
            }
            else
            {
                this.time_AddTimeTo.Format = DateTimePickerFormat.Custom;
                this.time_AddTimeTo.CustomFormat = "yyyy-MM-dd HH:mm";
            }
        }

        private void FrmSearchDeliveryRecord_Load(object sender, EventArgs e)
        {
            #region 签到点集合

            // Binding replaces the designer's placeholder items with the CheckinPoint objects
            // themselves, which lets the CheckInPointIds setter Find a point by Id and assign it
            // to SelectedItem.
            this.cmbBox_CheckPoints.DataSource = this.CheckinPoints;
            this.cmbBox_CheckPoints.DisplayMember = "Name";
            #endregion

            #region 核销方式集合
            // A ComboBox DataSource must be an IList or IListSource, and a Dictionary is neither,
            // so it is wrapped in a BindingSource.
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = this.DeliveryTypes;
            this.cmbBox_DeliveryMode.DataSource = bindingSource;
            this.cmbBox_DeliveryMode.DisplayMember = "Value";
            this.cmbBox_DeliveryMode.ValueMember = "Key";
            #endregion

            // Runs after binding because both setters look up the bound items. A null or empty id
            // list, or a blank mode, leaves that combo at the selection it got from binding.
            if (this.RecordQuery != null)
            {
                if (this.RecordQuery.CheckinPointIds != null && this.RecordQuery.CheckinPointIds.Any())
                {
                    this.CheckInPointIds = this.RecordQuery.CheckinPointIds;
                }
                if (!string.IsNullOrWhiteSpace(this.RecordQuery.DeliveryMode))
                {
                    this.DeliveryMode = this.RecordQuery.DeliveryMode;
                }
            }
        }

        private void FrmSearchDeliveryRecord_Activated(object sender, EventArgs e)
        {
            // On every activation the confirm button gets focus and the base form's
            // EnableShadowStyle is switched on.
            this.btnSearch.Focus();
            this.EnableShadowStyle = true;
        }
    }

}
