/*
 * Shows a modal picker in which the user chooses one check-in point from a filterable grid and a
 * direction ("In" or "Out"). The public static fields hold the last confirmed choice between
 * openings. The constructor copies that choice into the instance field. Load restores it into the
 * controls, and the grid handlers change only the instance field. Only the OK path writes the
 * instance field back to the statics, so Cancel leaves the remembered choice unchanged.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class FrmBatchCheckinSeletCheckinPoint : BaseControls.FrmBase
    {
        /// <summary>
        /// Holds a DirectionDic key ("In" or "Out") after OK, or "" if nothing has been confirmed
        /// yet; Load treats any value that is not a key as "no choice".
        /// </summary>
        public static string selectDirection = "";
        public static CheckinPoint selectCheckinPoint = null;
        /// <summary>
        /// Keys are the stored values and ValueMember; values are the localized labels shown in the
        /// combo box.
        /// </summary>
        static Dictionary<string, string> DirectionDic = new Dictionary<string, string>()
        {
            {"In",ResourceVisitor.GetString("CheckinRecord_Checkin_Direction_In","签入") },
            {"Out",ResourceVisitor.GetString("CheckinRecord_Checkin_Direction_Out","签出") },
        };
        /// <summary>
        /// The working selection for this instance; the grid click sets it, and click_Space and
        /// btnEnter_Click read it.
        /// </summary>
        private CheckinPoint _selectCheckinPoint;
        private List<CheckinPoint> _checkinPoints;

        public FrmBatchCheckinSeletCheckinPoint(List<CheckinPoint> checkinPoints)
        {
            InitializeComponent();
            this._checkinPoints = checkinPoints;
            // Starts from the last confirmed point, so reopening the dialog shows the previous
            // choice.
            _selectCheckinPoint = selectCheckinPoint;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            click_Space(sender, e);
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            click_Space(sender, e);
            if (this._selectCheckinPoint == null)
            {
                ShowWarning(ResourceVisitor.GetString("BatchCheckinView_Lable_SelectCheckinPoint", ""), "警告");
                return;
            }
            // SelectedValue is a key because ValueMember is "Key", so the value stored is "In" or
            // "Out", never the localized label.
            selectCheckinPoint = this._selectCheckinPoint;
            selectDirection = this.cmbDirection.SelectedValue.ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void FrmBatchCheckinSeletCheckinPoint_Load(object sender, EventArgs e)
        {
            this.lblTitle.Text = ResourceVisitor.GetString("BatchCheckinView_Title", "");
            this.btnEnter.Text = ResourceVisitor.GetString("BtnOk", "");
            btnCancele.Text = ResourceVisitor.GetString("System_Btn_Cancel", "");
            this.lblSelectCheckinPoint.Text = ResourceVisitor.GetString("BatchCheckinView_Lable_SelectCheckinPoint", "");
            this.lblSelectDirection.Text = ResourceVisitor.GetString("BatchCheckinView_Lable_SelectDirection", "");
            // The designer places the grid off-screen at (-101,268); here it moves just under the
            // text-box panel, which runs from y 94 to y 130.
            this.dv.Location = new Point(86, 131);
        
            //绑定签到方向Cmb
            cmbDirection.DataSource = DirectionDic.ToList();
            cmbDirection.DisplayMember = "Value";
            cmbDirection.ValueMember = "Key";

            if (!_checkinPoints.IsEmpty())
            {
                //如果已经选择了签到点则绑定
                if (_selectCheckinPoint != null && _checkinPoints.Any(p=>p.Id == _selectCheckinPoint.Id))
                {
                    this.txtCheckinPoint.Text = _selectCheckinPoint.Name;
                    //如果已经选择了签到方向，则绑定
                    if (DirectionDic.ContainsKey(selectDirection))
                    {
                        this.cmbDirection.SelectedValue = selectDirection;
                    }
                    else
                    {
                        cmbDirection.SelectedIndex = 0;
                    }
                }
                else
                {
                    _selectCheckinPoint = null;
                    cmbDirection.SelectedIndex = 0;
                    txtCheckinPoint.Text = ResourceVisitor.GetString("ComboBox_Tips_Select", "");
                }
            }
            else
            {
                _selectCheckinPoint = null;
            }
        }

        private void BindDv(List<CheckinPoint> checkinPointList)
        { 
            // Clearing first keeps the new row indexes equal to i, which the Rows[i] lines below
            // rely on.
            dv.Rows.Clear();

            if (checkinPointList.IsEmpty())
            {
                return;
            }

            for (int i = 0; i < checkinPointList.Count; i++)
            {
                var facility = checkinPointList[i];
                List<object> objList = new List<object>();

                objList.Add(facility.Name);
                objList.Add(facility.Type.GetFormattedCheckinPointTypeName());
                dv.Rows.Add(objList.ToArray());
                dv.Rows[i].Cells[1].Style.ForeColor = Color.FromArgb(127, 127, 127);
                // The Tag carries the CheckinPoint so that dv_CellClick can recover the whole
                // object from a clicked row.
                dv.Rows[i].Tag = facility;
            }
            //重置
            dv.ClearSelection();
        }

        private void lblShowSelect_Click(object sender, EventArgs e)
        {
            // The arrow label toggles the grid: if the grid is open it closes it, and if it is
            // closed it opens it the way a click on the text box does.
            if (dv.Visible)
            {
                click_Space(sender, e);
                return;
            }
            else
            {
                txtCheckinPoint_MouseClick(sender, null);
                txtCheckinPoint.Focus();
            }
        }

        private void click_Space(object sender, EventArgs e)
        {
            dv.Visible = false;
            // Overwrites any filter text the user typed, so the box always ends up showing the
            // chosen name or the prompt.
            txtCheckinPoint.Text = _selectCheckinPoint == null ? ResourceVisitor.GetString("ComboBox_Tips_Select", "") : _selectCheckinPoint.Name;
        }

        private void txtCheckinPoint_MouseClick(object sender, MouseEventArgs e)
        {
            if (_selectCheckinPoint == null)
            {
                // Clears the prompt so that typing starts a filter from empty text; an existing
                // selection keeps its name as the initial filter text.
                txtCheckinPoint.Text = "";
            }
            dv.Visible = true;
            // Always shows the full list; a filter is applied only when a key is released.
            BindDv(_checkinPoints);
        }

        private void dv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // An index of -1 means a header cell, which has no row to highlight.
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                dv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(242, 242, 245);
            }
        }

        private void dv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                dv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        private void txtCheckinPoint_KeyUp(object sender, KeyEventArgs e)
        {
            // Contains is a case-sensitive ordinal match, so "Gate" does not match "gate"; empty
            // text matches every point.
            List<CheckinPoint> list = _checkinPoints?.Where(p => p.Name.Contains(this.txtCheckinPoint.Text.Trim())).ToList();
            BindDv(list);
        }

        private void FrmBatchCheckinSeletCheckinPoint_MouseDown(object sender, MouseEventArgs e)
        {
            click_Space(sender,e);
        }

        private void dv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header row (index -1) selects nothing but still closes the grid below.
            if(e.RowIndex >= 0)
            {
                var selectCheckinPoint = dv.Rows[e.RowIndex].Tag as CheckinPoint;
                if(selectCheckinPoint != null)
                {
                    _selectCheckinPoint = selectCheckinPoint;
                }
            }
            // Closes the grid and shows the picked name, then moves focus to OK.
            click_Space(sender, null);
            btnEnter.Focus();
        }

        private void FrmBatchCheckinSeletCheckinPoint_Shown(object sender, EventArgs e)
        {
            autoPanel.BorderColor = Color.FromArgb(227, 227, 227);
            autoPanel.Focus();
        }
    }
}
