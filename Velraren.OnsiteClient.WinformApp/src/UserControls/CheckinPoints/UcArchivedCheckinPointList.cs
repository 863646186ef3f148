/*
 * Lists archived check-in points page by page and lets the user tick rows and restore them. The
 * constructor connects a CheckinPointListPersenter to this view and sets a UcPageMove pager as
 * PageControl. Load localizes the texts, places the pager and runs the first query. The presenter
 * hands each page to DoBindData, which fills the grid and keeps each entity in its row Tag. The
 * restore button reads those Tags back for the batch call.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Presenters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    /// <summary>
    /// 已归档的签到点: 勾选后恢复
    /// </summary>
    public partial class UcArchivedCheckinPointList : UcCheckinPointListView
    {
        /// <summary>
        /// Created in the constructor with this view, so it is ready before Load issues the first
        /// query.
        /// </summary>
        private readonly CheckinPointListPersenter _persenter;
        private readonly UcPageMove _ucPageMove;

        /// <summary>
        /// 只查归档的签到点
        /// </summary>
        public override bool IsFiled
        {
            // Fixed to true and assignments are ignored, so this list only ever queries archived
            // points.
            get => true;
            set { }
        }

        /// <summary>
        /// 有签到点被恢复
        /// </summary>
        public event EventHandler CheckinPointRestored;

        public UcArchivedCheckinPointList()
        {
            InitializeComponent();
            Title = ResourceVisitor.GetString("CheckinPointListView_Title_Archived", "归档");
            _persenter = new CheckinPointListPersenter(this);
            // CurrentView links the pager back to this view; Anchor None centres it in the table
            // cell it is given at Load.
            _ucPageMove = new UcPageMove
            {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            PageControl = _ucPageMove;
        }

        private async void UcArchivedCheckinPointList_Load(object sender, EventArgs e)
        {
            btnRestore.Text = ResourceVisitor.GetString("CheckinPointListView_Btn_Restore", "恢复");
            colName.HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Name", "签到点名称");
            colType.HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Type", "类型");
            _ucPageMove.RefreshPageMove();
            // Row 2 is the 75-pixel bottom row under the grid.
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);
            await _persenter.QueryAsync();
        }

        /// <summary>
        /// The grid is cleared first so each page replaces the last; a payload of any other type
        /// leaves the grid empty and Total unchanged.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            dgvCheckinPointList.Rows.Clear();
            if (entites is PaginatedItemsBody<CheckinPoint> body)
            {
                Total = body.TotalCount;
                foreach (var point in body.List)
                {
                    // Values follow the column order colSelect, colName, colType; false starts
                    // each box unticked and gives the cell the bool value the restore check tests.
                    var rowIndex = dgvCheckinPointList.Rows.Add(false, point.Name, point.Type.GetFormattedCheckinPointTypeName());
                    dgvCheckinPointList.Rows[rowIndex].Tag = point;
                }
            }
            base.DoBindData(entites);
        }

        private async void BtnRestore_Click(object sender, EventArgs e)
        {
            var selected = new List<CheckinPoint>();
            foreach (DataGridViewRow row in dgvCheckinPointList.Rows)
            {
                // A row counts only if its check cell holds true and its Tag is a CheckinPoint.
                if (row.Cells[colSelect.Index].Value is bool isSelected && isSelected && row.Tag is CheckinPoint point)
                {
                    selected.Add(point);
                }
            }
            // With nothing ticked, the user is warned and no restore request is made.
            if (!selected.Any())
            {
                ShowWarning(ResourceVisitor.GetString("CheckinPointListView_Tips_SelectRestore", "请先选择要恢复的签到点"));
                return;
            }
            if (await _persenter.BatchRestoreAsync(selected))
            {
                // Raised only after a successful restore and before the reload; a failed restore
                // raises nothing and leaves the grid as it is.
                CheckinPointRestored?.Invoke(this, EventArgs.Empty);
                await _persenter.QueryAsync();
            }
        }
    }
}
