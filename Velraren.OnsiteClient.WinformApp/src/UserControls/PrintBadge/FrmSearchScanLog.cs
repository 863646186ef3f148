/*
 * Filter dialog for scan logs. It binds check-in points and match-status choices to two combo
 * boxes and fills them and two date pickers from an existing ScanLogQuery. On confirm it writes
 * the choices back into that query and closes with OK. The date pickers use their MinDate to mean
 * "no time", shown as blank, and the getters turn it into null. The times are restored in the
 * constructor, but the combo selections wait for Load, because their setters search the bound
 * data. Cancel and close both end with DialogResult.Cancel and never call BuildCondition.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class FrmSearchScanLog : FrmBase
    {
        /// <summary>
        /// The query passed in is the object BuildCondition fills, so the caller sees the changes
        /// through its own reference unless it passed null.
        /// </summary>
        public ScanLogQuery ScanLogQuery { get; set; }
        /// <summary>
        /// Bound as the check-point combo's DataSource in Load. The CheckInPointId setter finds
        /// items only when this is a List&lt;CheckinPoint&gt;.
        /// </summary>
        public List<CheckinPoint> CheckinPoints { get; set; }
        /// <summary>
        /// 签到点Id
        /// </summary>
        public string CheckInPointId
        {
            get
            {
                // Returns "" when nothing is selected or the selected point has a blank Id, so the
                // query never receives null here.
                var item = this.cmbBox_CheckPoints.SelectedItem as CheckinPoint;
                return item != null && !string.IsNullOrWhiteSpace(item.Id) ? item.Id : "";
            }

            set
            {


                // A blank value selects index 0 rather than clearing, so a reset picks whichever
                // point is first in the list.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // The lookup goes through DataSource, so before Load binds the list a
                    // non-blank id has no effect.
                    var list = this.cmbBox_CheckPoints.DataSource as List<CheckinPoint>;
                    if (list != null && list.Any())
                    {
                        var item = list.Find(x => x.Id == value);
                        if (item != null)
                        {
                            this.cmbBox_CheckPoints.SelectedItem = item;
                        }
                    }
                }
                else if (this.cmbBox_CheckPoints.Items.Count > 0)
                {
                    this.cmbBox_CheckPoints.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 签到开始时间
        /// </summary>
        public DateTime? TimeFrom
        {
            get
            {
                var value = this.timeFrom.Value;
                // MinDate stands for "no time chosen". After a reset the picker holds MinDate, so
                // this returns null.
                if (value != this.timeFrom.MinDate)
                    return value;
                return null;
            }

            set
            {
                // When this changes the value, ValueChanged switches the display between blank and
                // "yyyy-MM-dd HH:mm".
                timeFrom.Value = value == null ? this.timeFrom.MinDate : value.Value;
            }
        }


        /// <summary>
        /// 签到结束时间
        /// </summary>
        public DateTime? TimeTo
        {
            get
            {
                var value = this.timeTo.Value;
                if (value != this.timeTo.MinDate)
                    return value;
                return null;
            }

            set
            {
                this.timeTo.Value = value == null ? this.timeTo.MinDate : value.Value;
            }
        }



        public string DeviceId { get; set; }

        /// <summary>
        /// 入场状态
        /// </summary>
        public string MatchStatus
        {
            get
            {
                KeyValuePair<string, string> selectedPair;
                // Items are KeyValuePair entries from DicMatchStatus, reached through the binding
                // source. The key ("", "Success" or "Failed") is returned, so "全部" yields "".
                if (this.cmbBox_MatchStatus.SelectedItem is KeyValuePair<string, string> data)
                {
                    selectedPair = data;
                }
                else
                {
                    return "";
                }

                return selectedPair.Key;
            }

            set
            {
                // Only keys of DicMatchStatus are applied. SelectedValue matches against the Key
                // member set in Load, so this works only after binding.
                if (this.DicMatchStatus.ContainsKey(value))
                {
                    this.cmbBox_MatchStatus.SelectedValue = value;
                }
            }
        }
        /// <summary>
        /// Key is what goes into the query and Value is the text shown. The empty key means no
        /// status filter.
        /// </summary>
        readonly Dictionary<string, string> DicMatchStatus = new Dictionary<string, string>
        {
            {"","全部" },
            {"Success","成功" },
            {"Failed","失败" }
        };

        public FrmSearchScanLog(ScanLogQuery recordQuery, List<CheckinPoint> checkinPoints)
        {
            this.InitializeComponent();
            this.ScanLogQuery = recordQuery;
            this.CheckinPoints = checkinPoints;
            // Only the times are restored here. The combo selections are restored in Load, because
            // their setters need the bound lists.
            if (this.ScanLogQuery != null)
            {
                this.InitSearchViewData();
            }


            this.lblTitle.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            this.lblClear.Text = ResourceVisitor.GetString("System_ListView_QueryReset", "重置条件");
            this.lblCkPointName.Text = ResourceVisitor.GetString("CheckinRecord_CheckInPointName", "签到点名称");
            this.lblScanTime.Text = ResourceVisitor.GetString("ScanLog_CreatedDate", "入场时间");
            this.lblMatchStatus.Text = ResourceVisitor.GetString("ScanLog_IsSucessed", "入场状态");


            this.btnSearch.Text = ResourceVisitor.GetString("BtnOk", "确定");
            this.btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel", "取消");
        }

        /// <summary>
        /// 初始化查询条件
        /// </summary>
        public void InitSearchViewData()
        {
            if (this.ScanLogQuery.ScanTimeFrom != null)//签到开始时间
            {
                this.TimeFrom = this.ScanLogQuery.ScanTimeFrom;
            }

            if (this.ScanLogQuery.ScanTimeTo != null)//签到结束时间
            {
                this.TimeTo = this.ScanLogQuery.ScanTimeTo;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BuildCondition();
            // The query is filled before DialogResult is set, so the caller reads final values
            // once the modal dialog returns OK.
            DialogResult = DialogResult.OK;
        }

        private void lblClear_Click(object sender, EventArgs e)
        {
            // Through the setter this selects the first check point, not an empty selection.
            this.CheckInPointId = "";
            this.TimeFrom = null;
            this.TimeTo = null;
            this.MatchStatus = "";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel shares the close path, so both give DialogResult.Cancel.
            this.btnClose_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 生成查询条件
        /// </summary>
        public void BuildCondition()
        {
            if (this.ScanLogQuery == null)
            {
                // A fresh query is created when none was given, so callers should read
                // ScanLogQuery back after OK.
                this.ScanLogQuery = new ScanLogQuery();
            }
            this.ScanLogQuery.CheckinPointId = this.CheckInPointId;
            this.ScanLogQuery.ScanTimeFrom = this.TimeFrom;
            this.ScanLogQuery.ScanTimeTo = this.TimeTo;
            this.ScanLogQuery.MatchStatus = this.MatchStatus;
        }




        private void time_CheckinTimeFrom_ValueChanged(object sender, EventArgs e)
        {
            // MinDate is shown as a single space so the picker looks empty. Any other date
            // switches to minute precision.
            if (this.timeFrom.Value == this.timeFrom.MinDate)
            {
                this.timeFrom.Format = DateTimePickerFormat.Custom;
                this.timeFrom.CustomFormat = " ";
                return;
            }
            this.timeFrom.Format = DateTimePickerFormat.Custom;
            this.timeFrom.CustomFormat = "yyyy-MM-dd HH:mm";
        }

        private void time_CheckinTimeTo_ValueChanged(object sender, EventArgs e)
        {
            if (this.timeTo.Value == this.timeTo.MinDate)
            {
                this.timeTo.Format = DateTimePickerFormat.Custom;
                this.timeTo.CustomFormat = " ";
                return;
            }
            this.timeTo.Format = DateTimePickerFormat.Custom;
            this.timeTo.CustomFormat = "yyyy-MM-dd HH:mm";
        }

        private void FrmSearchDeliveryRecord_Load(object sender, EventArgs e)
        {
            // This binding must come before the restore below, because the CheckInPointId and
            // MatchStatus setters search the bound items.
            this.cmbBox_CheckPoints.DataSource = this.CheckinPoints;
            this.cmbBox_CheckPoints.DisplayMember = "Name";

            var bindingSource = new BindingSource
            {
                DataSource = this.DicMatchStatus
            };
            this.cmbBox_MatchStatus.DataSource = bindingSource;
            this.cmbBox_MatchStatus.DisplayMember = "Value";
            this.cmbBox_MatchStatus.ValueMember = "Key";



            if (this.ScanLogQuery != null)
            {

                // Blank saved values are skipped, which leaves the selection that binding
                // produced.
                if (!string.IsNullOrWhiteSpace(this.ScanLogQuery.CheckinPointId))
                {
                    this.CheckInPointId = this.ScanLogQuery.CheckinPointId;
                }

                if (!string.IsNullOrWhiteSpace(this.ScanLogQuery.MatchStatus))
                {
                    this.MatchStatus = this.ScanLogQuery.MatchStatus;
                }
            }

        }

        private void FrmSearchDeliveryRecord_Activated(object sender, EventArgs e)
        {
            this.btnSearch.Focus();
            // Runs on every activation, so focus moves back to OK and the shadow and border colour
            // are reapplied each time the dialog is activated.
            EnableShadowStyle = true;
            this.autoDrawBorderPanel5.BorderColor = Builtin.DefaultPanelBorderColor;
        }


    }
}
