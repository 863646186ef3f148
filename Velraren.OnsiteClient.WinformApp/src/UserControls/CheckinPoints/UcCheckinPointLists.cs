/*
 * Lets a check-in operator pick the point this client works at from a paged list that can be
 * searched by keyword. A CheckinPointListsPersenter runs the queries for this view, and a
 * UcPageMove pager is set as PageControl. Load localizes the texts, places the pager, calls
 * InitView and then runs the first query. DoBindData refills the grid for each page and stores
 * each CheckinPoint in its row Tag. Clicking a row's button saves that point's Id to the client
 * settings and raises SelectCheckinPointCompleted.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    /// <summary>
    /// 签到员选择签到点
    /// </summary>
    public partial class UcCheckinPointLists : UcSupportPagingBase, ICheckinPointListsView
    {
        private readonly CheckinPointListsPersenter _persenter;
        private readonly UcPageMove _ucPageMove;

        /// <summary>
        /// 查询关键字
        /// </summary>
        public string KeyWords { get; set; }

        /// <summary>
        /// 选好签到点 (已存入 Settings.SelectedCheckPointId)
        /// </summary>
        public event EventHandler SelectCheckinPointCompleted;

        public UcCheckinPointLists()
        {
            InitializeComponent();
            _persenter = new CheckinPointListsPersenter(this);
            // CurrentView links the pager back to this view; Anchor None centres it in the table
            // cell it is given at Load.
            _ucPageMove = new UcPageMove
            {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            PageControl = _ucPageMove;
        }

        private async void UcCheckinPointLists_Load(object sender, EventArgs e)
        {
            lblTitle.Text = ResourceVisitor.GetString("CheckinPointListsView_Title", "请选择签到点");
            btnSearch.Text = ResourceVisitor.GetString("System_Btn_Search", "搜索");
            colName.HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Name", "签到点名称");
            colType.HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Type", "类型");
            colSelect.Text = ResourceVisitor.GetString("CheckinPointListsView_Btn_Select", "选择");
            _ucPageMove.RefreshPageMove();
            // Row 3 is the 75-pixel bottom row below the grid.
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 3);
            // InitView is called before the first query is issued.
            _persenter.InitView();
            await _persenter.QueryAsync();
        }

        /// <summary>
        /// The grid is cleared first so each page replaces the last; a payload of any other type
        /// leaves the grid empty and Total unchanged.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            dgvCheckinPoints.Rows.Clear();
            if (entites is PaginatedItemsBody<CheckinPoint> body)
            {
                Total = body.TotalCount;
                foreach (var point in body.List)
                {
                    // Only the name and type are passed; the button cell takes its caption from
                    // colSelect.Text because the column uses its text as the button value.
                    var rowIndex = dgvCheckinPoints.Rows.Add(point.Name, point.Type.GetFormattedCheckinPointTypeName());
                    dgvCheckinPoints.Rows[rowIndex].Tag = point;
                }
            }
            base.DoBindData(entites);
        }

        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            // The trimmed text is stored in KeyWords before the query runs, so the query sees it;
            // a box holding only spaces yields an empty string.
            KeyWords = tbKeyWords.Text.Trim();
            await _persenter.QueryAsync();
        }

        private void DgvCheckinPoints_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1, and clicks in the name or type columns are
            // ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != colSelect.Index)
            {
                return;
            }
            if (dgvCheckinPoints.Rows[e.RowIndex].Tag is CheckinPoint point)
            {
                // The settings are saved before the event fires, so handlers see the choice
                // already stored.
                ClientRuntimes.Settings.SelectedCheckPointId = point.Id;
                ClientRuntimes.SaveCurrentSettings();
                SelectCheckinPointCompleted?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
