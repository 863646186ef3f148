/*
 * Shows one page of check-in points in a grid, with links that filter by type and show counts,
 * plus search, paging, selection that carries across pages, and row buttons for scanning, editing,
 * copying and showing the account. The presenter built in the constructor does the loading. It
 * calls DoBindData with a paginated body and ShowCheckinPointTypeCountStatistics with counts, and
 * this control sets CheckinPointType and SearchQuery before it asks for a query. Selection state
 * is shared by IsSelectedAllPage, SelectedItems and UnSelectedItemIds. GetSelectedItemsAsync turns
 * that state into the list that batch delete and export act on. After a create, edit, delete,
 * archive or restore, the control asks the presenter to reload, and clerk sessions see fewer
 * controls.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    /// <summary>
    /// Paging, Total, CheckinPointType, SearchQuery, IsSelectedAllPage and MainContainer are not
    /// declared here, so they come from the base view. RefreshView is this control's IMenuLinkView
    /// member.
    /// </summary>
    public class UcCheckinPointList : UcCheckinPointListView, IMenuLinkView
    {
        #region 字段

        /// <summary>
        /// 表现器
        /// </summary>
        private readonly CheckinPointListPersenter _persenter;
        /// <summary>
        /// 翻页控制器
        /// </summary>
        private readonly UcPageMove _ucPageMove;
        /// <summary>
        /// 二维码控件
        /// </summary>
        private UcBarcode _ucBarcode;
        /// <summary>
        /// 最近的一次搜索条件
        /// </summary>
        private string _latestSearchQuery;

        /// <summary>
        /// Container that Dispose releases with this control when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Root layout docked to fill the control. Its client coordinates are the frame used to
        /// place the account popup, and its fifth row stays empty until Load adds the pager there.
        /// </summary>
        private AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        /// <summary>
        /// Holds the seven type links in one row. AutoScroll lets the row scroll when the
        /// translated link texts are wider than the control.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanelTop;
        private Panel panelButtons;
        /// <summary>
        /// The four toolbar buttons below only have their visibility changed by the constructor for
        /// clerks. Their Click handlers stay attached, so a hidden button simply cannot be pressed.
        /// </summary>
        private UcButtonEx btnCreateCheckinPoint;
        private UcButtonEx btnExport;
        private UcButtonEx btnBatchDelete;
        private UcButtonEx btnRefresh;
        /// <summary>
        /// Strip holding the selection status text on the left and the archive and point group
        /// labels anchored to the right.
        /// </summary>
        private AutoDrawBorderPanel panelSelectStatus;
        /// <summary>
        /// Text and colour are rewritten by RefreshSelectStatusInfo each time the selection or the
        /// bound page changes.
        /// </summary>
        private Label lblSelectStatus;
        /// <summary>
        /// Shows the archive count passed to ShowCheckinPointTypeCountStatistics, and opens the
        /// archived list when clicked.
        /// </summary>
        private CanSelectedExLabel lblFiled;
        private AutoDrawBorderPanel panelTable;
        /// <summary>
        /// Every data row's Tag holds the CheckinPoint it shows. The click, selection, popup and
        /// export code all read the point back from there rather than from cell values.
        /// </summary>
        private DataGridViewEx dgvCheckinPointList;
        /// <summary>
        /// All seven links share the CheckinPoint select group, so selecting one deselects the one
        /// before. Each Tag except linkAll's carries the type string that becomes CheckinPointType.
        /// </summary>
        private UcLinkLabelEx linkAll;
        private UcLinkLabelEx linkReg;
        private UcLinkLabelEx linkMeet;
        private UcLinkLabelEx linkAgenda;
        private UcLinkLabelEx linkTransfer;
        private UcLinkLabelEx linkRestaurant;
        private UcLinkLabelEx linkStay;
        /// <summary>
        /// Its filter offers only .zip files, and the file name the user picks is passed straight
        /// to ExportAsync.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// The designer already sets this label invisible, and the clerk branch of the constructor
        /// hides it as well. Its click opens the point group view.
        /// </summary>
        private CanSelectedExLabel lblCheckinPointClerk;
        private DataGridViewCheckBoxColumnEx dataGridViewCheckBoxColumnEx1;
        private DataGridViewButtonColumnEx dataGridViewButtonColumnEx1;
        private DataGridViewButtonColumnEx dataGridViewButtonColumnEx2;
        private DataGridViewButtonColumnEx dataGridViewButtonColumnEx3;
        private DataGridViewButtonColumnEx dataGridViewButtonColumnEx4;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// Raises Search, which UcSearchInput_Search turns into SearchQuery and a new query.
        /// </summary>
        private UcSearchInput ucSearchInput;
        /// <summary>
        /// Column 0. Its header toggle raises CheckAllStateChanged, and its cell values are cast to
        /// bool by the selection code, which relies on every row being added with a bool by
        /// DoBindData.
        /// </summary>
        private DataGridViewCheckBoxColumnEx colSelect;
        /// <summary>
        /// Column 1, the point name. Clicking it opens the detail view, and hovering paints it in
        /// link colour.
        /// </summary>
        private DataGridViewTextBoxColumn colName;
        /// <summary>
        /// Column 2, holding the formatted type name that DoBindData computes from point.Type.
        /// </summary>
        private DataGridViewTextBoxColumn colType;
        /// <summary>
        /// Column 3. Each cell's text is replaced with the masked account, and clicking it opens
        /// the account popup.
        /// </summary>
        private DataGridViewButtonColumnEx colShow;
        /// <summary>
        /// Column 4, which opens the scan view. Its ButtonText switches between check in and print
        /// badge according to the type filter.
        /// </summary>
        private DataGridViewButtonColumnEx colOperation;
        /// <summary>
        /// Column 5, which opens the update view for the row's Id. It is hidden for clerks.
        /// </summary>
        private DataGridViewButtonColumnEx colEdit;
        /// <summary>
        /// Column 6, which opens the create view seeded with the row's Id. It is hidden for clerks.
        /// </summary>
        private DataGridViewButtonColumnEx colCopy;

        #endregion
        /// <summary>
        /// The getter always answers false, and the setter passes false to the base whatever value
        /// it is given, so this view never reports itself as the archived list.
        /// </summary>
        public override bool IsFiled
        {
            get => false;
            set => base.IsFiled = false;
        }
        #region 属性

        /// <summary>
        /// 表示什么分页情况下没有选择
        /// </summary>
        public List<string> UnSelectedItemIds = new List<string>();
        /// <summary>
        /// 当所有签到点没被全选的时候保存选中的
        /// </summary>
        public List<CheckinPoint> SelectedItems = new List<CheckinPoint>();
        /// <summary>
        /// 统计
        /// </summary>
        private readonly List<CheckinPointTypeCountStatistics> _countStatistics = new List<CheckinPointTypeCountStatistics>();

        #endregion
        /// <summary>
        /// No data is loaded here. The controls, presenter and pager are created in order, and the
        /// first query waits for the Load event.
        /// </summary>
        public UcCheckinPointList()
        {
            // Creates every child control and attaches the designer event handlers. Fields such as
            // colSelect and the buttons used further down are still null until this returns.
            InitializeComponent();
            // Built after InitializeComponent, so the view handed to the presenter already has all
            // its controls.
            _persenter = new CheckinPointListPersenter(this);
            // The pager gets this view as CurrentView, so page moves are routed back through this
            // control. It is not yet placed in the layout at this point.
            _ucPageMove = new UcPageMove
            {
                CurrentView = this
            };
            // The base view keeps this same pager instance as PageControl, and Load later places
            // it in the table.
            PageControl = _ucPageMove;
            // The header check-all toggle reaches selection through this handler, not through
            // CellValueChanged.
            colSelect.CheckAllStateChanged += ColSelect_CheckAllStateChanged;

            // Clerk sessions hide create, export, delete, refresh, archive, point groups, edit,
            // copy and search. Only the scan and account buttons stay, and
            // DgvCheckinPointList_CellContentClick also ignores name clicks for clerks.
            if (ClientRuntimes.IsClerk())
            {
                // Clerk hiding happens once at construction. A session that changes role
                // afterwards keeps the visibility set here.
                this.btnCreateCheckinPoint.Visible = false;
                this.btnExport.Visible = false;
                this.btnBatchDelete.Visible = false;
                this.btnRefresh.Visible = false;
                this.lblFiled.Visible = false;
                this.lblCheckinPointClerk.Visible = false;
                this.colEdit.Visible = false;
                this.colCopy.Visible = false;
                this.ucSearchInput.Visible = false;
            }
        }
        /// <summary>
        /// Turn on WS_EX_COMPOSITED
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Windows Forms reads this when the window handle is created, so the extra style
            // applies from the first paint onward.
            get
            {
                // WS_EX_COMPOSITED makes Windows paint this control and all its children bottom to
                // top with double buffering, which reduces flicker while the owner-drawn grid and
                // the popup redraw.
                const int WS_EX_COMPOSITED = 0x02000000;
                // Starting from the base parameters keeps every style the base classes already
                // set. The OR then adds the one extra bit.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }
        /// <summary>
        /// 获取当前控件真正的背景颜色
        /// </summary>
        /// <param name="c">控件</param>
        /// <returns></returns>
        private Color GetRealBackColor(Control c)
        {
            // Walks up the parent chain while the colour is empty or transparent. For example, the
            // transparent tableLayoutPanelMain resolves to this control's 252,252,252 background.
            if (c.BackColor.IsEmpty || c.BackColor == Color.Transparent)
            {
                if (c.Parent != null)
                {
                    // Recursion stops at the first ancestor with a real colour. A top control with
                    // no parent returns its own colour even if it is transparent.
                    return GetRealBackColor(c.Parent);
                }
            }
            return c.BackColor;
        }
        /// <summary>
        /// 展示签到点类型的统计数据
        /// </summary>
        /// <param name="statistics">统计数据</param>
        /// <param name="filedCount">归档数量</param>
        public override void ShowCheckinPointTypeCountStatistics(List<CheckinPointTypeCountStatistics> statistics, int filedCount)
        {
            // A null list is treated as empty, so every link then shows 0.
            statistics = statistics ?? new List<CheckinPointTypeCountStatistics>();
            // _countStatistics is replaced whole on each call, not merged, so it always mirrors
            // the most recent statistics passed in.
            _countStatistics.Clear();
            _countStatistics.AddRange(statistics);
            // The All total leaves out the Access, Organization and BadgePrint counts. For
            // example, Register 3, Meeting 2 and Access 5 give All 5.
            var allCount = statistics.Where(x => x.Type != "Access" && x.Type != "Organization" && x.Type != "BadgePrint")
                .Sum(t => t.Count);
            // All label writes run inside this one delegate. allCount and the normalised
            // statistics list are captured from the method body.
            this.SafeRunMethod(() =>
            {
                // The text is the localised name, a space and the total. With the default text and
                // an allCount of 5 it reads 全部 5.
                linkAll.Text = $"{ResourceVisitor.GetString("System_Enum_CheckinPointType_All", "全部")} {allCount}";
                // Each link finds its count by its Tag string, so the Tags set in
                // InitializeComponent must match the statistics' Type values. A type with no entry
                // shows 0.
                linkReg.Text = $"{ResourceVisitor.GetString("System_Enum_CheckinPointType_Register", "注册签到")} {statistics.FirstOrDefault(t => t.Type == linkReg.Tag.ToString())?.Count ?? 0}";
                // Same lookup as the Register link. If a type appeared twice in the list,
                // FirstOrDefault would use its first entry.
                linkMeet.Text = $"{ResourceVisitor.GetString("System_Enum_CheckinPointType_Meeting", "会场签到")} {statistics.FirstOrDefault(t => t.Type == linkMeet.Tag.ToString())?.Count ?? 0}";
                linkAgenda.Text = $"{ResourceVisitor.GetString("System_Enum_CheckinPointType_Agenda", "日程签到")} {statistics.FirstOrDefault(t => t.Type == linkAgenda.Tag.ToString())?.Count ?? 0}";
                linkTransfer.Text = $"{ResourceVisitor.GetString("System_Enum_CheckinPointType_Transfer", "接送机签到")} {statistics.FirstOrDefault(t => t.Type == linkTransfer.Tag.ToString())?.Count ?? 0}";
                linkRestaurant.Text = $"{ResourceVisitor.GetString("System_Enum_CheckinPointType_Restaurant", "餐饮签到")} {statistics.FirstOrDefault(t => t.Type == linkRestaurant.Tag.ToString())?.Count ?? 0}";
                linkStay.Text = $"{ResourceVisitor.GetString("System_Enum_CheckinPointType_Stay", "住宿签到")} {statistics.FirstOrDefault(t => t.Type == linkStay.Tag.ToString())?.Count ?? 0}";

                // With no type filter, All is marked as selected. The handler is detached around
                // this change so the visual reset does not start another query through
                // LblAll_SelectStateChanged.
                if (string.IsNullOrWhiteSpace(CheckinPointType))
                {
                    linkAll.SelectStateChanged -= LblAll_SelectStateChanged;
                    linkAll.IsSelected = true;
                    // Reattaching straight after the change keeps later user clicks on All
                    // starting a query as usual.
                    linkAll.SelectStateChanged += LblAll_SelectStateChanged;
                }
                // The archive link shows the filedCount argument, which is separate from the
                // statistics list.
                lblFiled.Text = $"{ResourceVisitor.GetString("CheckinPointListView_Btn_Archive", "归档")} {filedCount}";
            });
        }

        /// <summary>
        /// Runs once the control is loaded. It places the pager, localises the static texts and
        /// headers, and then starts the first load.
        /// </summary>
        private void UcCheckinPointList_Load(object sender, EventArgs e)
        {
            // Refreshing the pager before it is added means it appears with the current Total.
            _ucPageMove.RefreshPageMove();
            // With no anchor sides, a TableLayoutPanel centres the control inside its cell, so the
            // pager sits centred in the bottom row.
            _ucPageMove.Anchor = AnchorStyles.None;
            // Row 4 is the 74-pixel bottom row of tableLayoutPanelMain, which InitializeComponent
            // leaves empty for the pager.
            this.tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 4);

            // These link texts carry no counts yet. ShowCheckinPointTypeCountStatistics appends
            // the counts once the presenter has them.
            this.linkAll.Text = ResourceVisitor.GetString("System_Enum_CheckinPointType_All", "全部");
            this.linkReg.Text = ResourceVisitor.GetString("System_Enum_CheckinPointType_Register", "注册签到");
            this.linkMeet.Text = ResourceVisitor.GetString("System_Enum_CheckinPointType_Meeting", "会场签到");
            this.linkAgenda.Text = ResourceVisitor.GetString("System_Enum_CheckinPointType_Agenda", "日程签到");
            this.linkTransfer.Text = ResourceVisitor.GetString("System_Enum_CheckinPointType_Transfer", "接送机签到");
            this.linkRestaurant.Text = ResourceVisitor.GetString("System_Enum_CheckinPointType_Restaurant", "餐饮签到");
            this.linkStay.Text = ResourceVisitor.GetString("System_Enum_CheckinPointType_Stay", "住宿签到");

            // TipText is the hint shown while the search box is empty. It replaces the designer
            // default with the resource string.
            this.ucSearchInput.TipText = ResourceVisitor.GetString("ReportView_Visitor_Tips_SearchCheckin", "请输入签到点名称");
            // Resource titles replace the designer titles, so the longer designer texts such as
            // 导出全部 are not what the user sees.
            this.btnCreateCheckinPoint.Title = ResourceVisitor.GetString("System_Btn_Create", "创建");
            this.btnBatchDelete.Title = ResourceVisitor.GetString("System_Btn_Delete", "删除");
            this.btnExport.Title = ResourceVisitor.GetString("System_Btn_Export", "导出");
            this.btnRefresh.Title = ResourceVisitor.GetString("System_Btn_Refresh", "刷新");

            // These indexes follow the Columns.AddRange order: 1 is colName, 2 colType, 3 colShow
            // and 4 colOperation. Reordering the columns would put headers on the wrong columns.
            this.dgvCheckinPointList.Columns[1].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Name", "签到点名称");
            this.dgvCheckinPointList.Columns[2].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Type", "类型");
            this.dgvCheckinPointList.Columns[3].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Account", "签到点账号");
            this.dgvCheckinPointList.Columns[4].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Action", "操作");

            // InitView is called last, so the first data arrives after every text above has been
            // set.
            _persenter.InitView();
        }

        #region IView实现

        /// <summary>
        /// Called with what the presenter loaded. It builds one row per point in list order and
        /// restores each row's tick from the selection state that spans pages.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            // Rebuilds the grid from scratch. Any object that is not a PaginatedItemsBody, or a
            // null, gives an empty grid and a Total of 0.
            this.dgvCheckinPointList.Rows.Clear();

            // The as cast gives null for any other type rather than throwing, which leads to the
            // empty-grid path.
            PaginatedItemsBody<CheckinPoint> paginatedItems = entites as PaginatedItemsBody<CheckinPoint>;
            // Total is set before the pager refresh so the page count matches this result.
            Total = paginatedItems?.TotalCount ?? 0;
            _ucPageMove.RefreshPageMove();
            // A null List is shown as an empty grid, while Total still comes from TotalCount.
            var checkinPoints = paginatedItems?.List ?? new List<CheckinPoint>();

            // Only the BadgePrint filter turns the action button into print badge. Every other
            // filter, including All, shows check in.
            colOperation.ButtonText = CheckinPointType == "BadgePrint" ? ResourceVisitor.GetString("CheckinPointListView_Btn_PrintBadge", "立即制证") : ResourceVisitor.GetString("CheckinPointListView_Btn_CheckIn", "立即签到");
            // The edit and copy texts are reapplied on every bind, so the designer's 设置 never
            // remains visible.
            colEdit.ButtonText = ResourceVisitor.GetString("CheckinPointListView_Btn_Edit", "编辑");
            colCopy.ButtonText = ResourceVisitor.GetString("CheckinPointListView_Btn_Copy", "复制");
            foreach (var point in checkinPoints)
            {
                bool selected = false;
                // Each tick comes from the selection state. In select-all mode a row is ticked
                // unless its id was unticked. Otherwise it is ticked only if SelectedItems holds
                // its Id.
                if (IsSelectedAllPage)
                {
                    // Example: if three points on other pages were unticked under select-all,
                    // every row here is ticked unless its Id is one of those three.
                    selected = !UnSelectedItemIds.Contains(point.Id);
                }
                else
                {
                    // Matched by Id, so a point kept from an earlier page still ticks its row when
                    // that page is bound again.
                    selected = SelectedItems.Exists(x => x.Id == point.Id);
                }
                // Only the checkbox, name and type cells get values here. The colShow text is set
                // on the cell afterwards, and the other button columns draw their ButtonText.
                this.dgvCheckinPointList.Rows.Add(
                    selected,
                    point.Name,
                    point.Type.GetFormattedCheckinPointTypeName()
                );
                // The new row is the last one, because AllowUserToAddRows is false and the grid
                // has no placeholder row at the end.
                var row = this.dgvCheckinPointList.Rows[this.dgvCheckinPointList.Rows.Count - 1];
                // The pattern match leaves the column's ButtonText in place if the cell is not the
                // extended button cell.
                if (row.Cells[this.colShow.Index] is DataGridViewButtonCellEx btn)
                {
                    // Masks the account. An account of five or more characters keeps its first
                    // three and last two, so abcdefg becomes abc***fg. A shorter account shows
                    // only ***.
                    var text = "***";
                    // point.Account is read without a null check. Length 5 is the shortest that
                    // keeps a prefix and a suffix, so abcde becomes abc***de.
                    if (point.Account.Length >= 5)
                    {
                        // Substring(0, 3) takes the first three characters and Substring(Length -
                        // 2, 2) the last two. For 12345678 that gives 123***78.
                        text = point.Account.Substring(0, 3) + text + point.Account.Substring(point.Account.Length - 2, 2);
                    }
                    // Setting Text on the cell overrides colShow's ButtonText for this row only.
                    btn.Text = text;
                }
                // The Tag keeps the CheckinPoint so the click, selection and export handlers can
                // read it back from the row.
                row.Tag = point;
            }
            // The status line is refreshed here on page 1, and on every page in select-all mode,
            // where Total may have changed. Outside select-all mode that refresh also merges this
            // page's ticked rows into SelectedItems.
            if (paginatedItems?.PageNo == 1 || IsSelectedAllPage)
                RefreshSelectStatusInfo();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 下拉选框选中改变事件
        /// </summary>
        private async void LblAll_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            // Only the link that becomes selected runs a query. The deselect event of the link it
            // replaces in the same select group is ignored. linkAll has no Tag, so it sets an
            // empty type, which ShowCheckinPointTypeCountStatistics treats as All.
            if (e.Selected)
            {
                // sender is whichever of the seven links raised the event, since they all share
                // this handler.
                CheckinPointType = ((Control)sender).Tag?.ToString() ?? "";
                // The query reads the CheckinPointType just set. The selection lists are not
                // touched here, so ticks carry over to the new type filter.
                await _persenter.QueryAsync();
            }
        }

        /// <summary>
        /// 搜索框搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UcSearchInput_Search(object sender, SearchEventArgs e)
        {
            // SearchQuery is always updated and a query always runs, even for unchanged text. The
            // selection is reset only when the text differs from the last search.
            SearchQuery = e.SearchText;
            // _latestSearchQuery starts null, so the very first search resets the selection even
            // when its text is empty.
            if (e.SearchText != this._latestSearchQuery)
            {
                this._latestSearchQuery = e.SearchText;
                ResetSelectedItems();
            }
            await _persenter.QueryAsync();
        }

        /// <summary>
        /// Shows FrmScreen modally. The using declaration disposes the form when the method returns
        /// after the dialog closes.
        /// </summary>
        private void LblScreen_Click(object sender, EventArgs e)
        {
            using FrmScreen screen = new FrmScreen();
            screen.ShowDialog();
        }

        /// <summary>
        /// 全选事件
        /// </summary>
        private void ColSelect_CheckAllStateChanged(object sender, EventArgs e)
        {
            // Toggling check-all throws away the per-item selection. Entering select-all also
            // clears the exclusion list, so every item starts selected.
            this.IsSelectedAllPage = this.colSelect.IsAllChecked;
            ClearSelectedItems();//改变全选状态清空已选中的
            if (IsSelectedAllPage)
            {
                ClearUnSelectedItemIds();
            }
            // Runs the cell-change handler for row 0 so the status line is recalculated in the new
            // mode.
            if (dgvCheckinPointList.Rows.Count > 0)
                dgvCheckinPointList_CellValueChanged(dgvCheckinPointList, new DataGridViewCellEventArgs(this.colSelect.Index, 0));
            else
                RefreshSelectStatusInfo();
        }

        /// <summary>
        /// 列表选择复选框发生变化
        /// </summary>
        private void dgvCheckinPointList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only data rows of the checkbox column count. Header clicks arrive with row index -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == this.colSelect.Index)
            {
                DataGridViewRow selectedRow = this.dgvCheckinPointList.Rows[e.RowIndex];
                // A row without a CheckinPoint Tag changes neither list, but the status line is
                // still refreshed below.
                if (selectedRow.Tag is CheckinPoint checkinPoint)
                {
                    // A ticked row leaves the exclusion list in select-all mode, or joins
                    // SelectedItems once by Id in the other mode. An unticked row does the
                    // reverse.
                    if ((bool)selectedRow.Cells[this.colSelect.Index].Value)
                    {
                        // Example in select-all mode: ticking a row whose Id was excluded removes
                        // that Id, so 37 of 40 becomes 38.
                        if (IsSelectedAllPage)
                        {
                            if (UnSelectedItemIds.Contains(checkinPoint.Id))
                                UnSelectedItemIds.Remove(checkinPoint.Id);
                        }
                        else
                        {
                            // The Exists check keeps at most one entry per Id, so
                            // SelectedItems.Count matches the number of distinct ticked points.
                            if (!SelectedItems.Exists(x => x.Id == checkinPoint.Id))
                            {
                                SelectedItems.Add(checkinPoint);
                            }
                        }
                    }
                    else
                    {
                        if (IsSelectedAllPage)
                        {
                            // Each Id is added only once, so Total minus the list's count stays
                            // the correct selected number.
                            if (!UnSelectedItemIds.Contains(checkinPoint.Id))
                                UnSelectedItemIds.Add(checkinPoint.Id);
                        }
                        else
                        {
                            if (SelectedItems.Exists(x => x.Id == checkinPoint.Id))
                            {
                                // RemoveAll drops every entry with that Id.
                                SelectedItems.RemoveAll(x => x.Id == checkinPoint.Id);
                            }
                        }
                    }
                }
                RefreshSelectStatusInfo();
            }
        }

        /// <summary>
        /// 重置选中的
        /// </summary>
        private void ResetSelectedItems()
        {
            // Clears both lists but leaves IsSelectedAllPage as it is, so a new search under
            // select-all still starts with everything selected.
            ClearSelectedItems();
            ClearUnSelectedItemIds();
        }

        /// <summary>
        /// 清空选中的集合
        /// </summary>
        private void ClearSelectedItems()
        {
            // The null and Any checks make this a no-op when the list is already empty.
            if (this.SelectedItems != null && this.SelectedItems.Any())
            {
                this.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// 清空非选中的集合
        /// </summary>
        private void ClearUnSelectedItemIds()
        {
            if (this.UnSelectedItemIds != null && this.UnSelectedItemIds.Any())
            {
                this.UnSelectedItemIds.Clear();
            }
        }

        /// <summary>
        /// 刷新选中信息
        /// </summary>
        private void RefreshSelectStatusInfo()
        {
            // Outside select-all mode, ticked rows on the current page are merged into
            // SelectedItems by Id first. Unticked rows are not removed here.
            if (!IsSelectedAllPage)
            {
                foreach (DataGridViewRow row in this.dgvCheckinPointList.Rows)
                {
                    // The cast relies on each row holding the bool that DoBindData gave it through
                    // Rows.Add.
                    if ((bool)row.Cells[this.colSelect.Index].Value)
                    {
                        if (row.Tag is CheckinPoint checkinPoint)
                        {
                            if (!SelectedItems.Exists(x => x.Id == checkinPoint.Id))
                            {
                                SelectedItems.Add(checkinPoint);
                            }
                        }
                    }
                }
            }

            // A null exclusion list counts as 0 here.
            var unselectedItemIdsCount = this.UnSelectedItemIds?.Count ?? 0;
            var selectedItemCount = 0L;
            if (this.IsSelectedAllPage)
            {
                // In select-all mode the count is Total minus the exclusions, with 0 as the floor.
                // For example, Total 40 with 3 unticked shows 37 selected.
                selectedItemCount = Math.Max(this.Total - unselectedItemIdsCount, 0);
            }
            else
            {
                selectedItemCount = this.SelectedItems.Count;
            }

            // With the default format, Total 40 and 37 selected show 共40个，已选37.
            this.lblSelectStatus.Text =
                String.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), this.Total,
                    selectedItemCount);
            // The label turns black when anything is selected and grey when the count is 0.
            this.lblSelectStatus.ForeColor = selectedItemCount > 0 ? Color.Black : Color.FromArgb(206, 207, 211);
        }

        /// <summary>
        /// 创建签到
        /// </summary>
        private void BtnCreateCheckinPoint_Click(object sender, EventArgs e)
        {
            // This create view, and the edit and copy views below, all report success to
            // UcUpdate_SaveSuccessed, which refreshes this list.
            UcCreateCheckinPoint ucCreate = new UcCreateCheckinPoint();
            ucCreate.SaveSuccessed += UcUpdate_SaveSuccessed;
            // The save handler is attached before the view is shown.
            this.MainContainer.ShowView(ucCreate);
        }

        /// <summary>
        /// Shared success handler for the create, copy, edit and detail update views. It refreshes
        /// by diff rather than reloading the whole list, and the current selection is kept.
        /// </summary>
        private async void UcUpdate_SaveSuccessed(object sender, AddOrUpdateSuccessedEventArgs e)
        {
            // A loading layer covers the parent form while DiffRefreshAsync runs, and it is
            // disposed when the using block ends.
            using (var layer = new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Refreshing", "正在刷新数据..."), this.ParentForm))
            {
                try
                {
                    await _persenter.DiffRefreshAsync();
                }
                catch (Exception)
                {
                }
            }
        }

        private void DgvCheckinPointList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A name click opens the detail view. Nothing happens for clerks, and a warning shows
            // instead when NetworkStatusMonitor reports no external network.
            if (e.ColumnIndex == this.colName.Index && e.RowIndex >= 0)
            {
                if (ClientRuntimes.IsClerk())
                {
                    return;
                }
                // HasExtranet is read at click time, so the check reflects the network state at
                // the moment of the click.
                if (!NetworkStatusMonitor.HasExtranet)
                {
                    MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (this.dgvCheckinPointList.Rows[e.RowIndex].Tag is CheckinPoint point)
                {
                    // The detail view receives the row's CheckinPoint object itself, not just its
                    // Id.
                    var ucView = new UcViewCheckinPoint(point);
                    this.MainContainer.ShowView(ucView);
                    // Handlers are attached after ShowView. An update refreshes by diff, while a
                    // delete or an archive both go to a full InitView reload.
                    ucView.CheckinPointUpdated += UcUpdate_SaveSuccessed;
                    ucView.CheckinPointDeleted += UcView_CheckinPointDeleted;
                    ucView.CheckinPointArchived += UcView_CheckinPointDeleted;
                }
            }
        }

        /// <summary>
        /// Handles both delete and archive from the detail view. InitView is called directly inside
        /// the layer's using block, without an await.
        /// </summary>
        private void UcView_CheckinPointDeleted(object sender, EventArgs e)
        {
            using (var layer = new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Refreshing", "正在刷新数据..."), this.ParentForm))
            {
                // The reload runs while a loading layer covers the parent form. The selection is
                // reset first, so the point that left the list is no longer exported or deleted.
                ResetSelectedItems();
                _persenter.InitView();
            }
        }

        /// <summary>
        /// 表格单元格按钮点击
        /// </summary>
        private async void DgvCheckinPointList_CellButtonClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header button clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                if (this.dgvCheckinPointList.Rows[e.RowIndex].Tag is CheckinPoint point)
                {
                    // Branches compare against column Index values. Reordering the columns
                    // therefore keeps them correct, unlike the fixed header indexes used in Load.
                    if (e.ColumnIndex == this.colOperation.Index)
                    {
                        // The chosen point id is stored in the settings before the scan view
                        // opens, and the settings are saved after the view is shown.
                        ClientRuntimes.Settings.SelectedCheckPointId = point.Id;
                        // The scan view gets the full point, while edit and copy further down pass
                        // only point.Id.
                        UcScanView ucScan = new UcScanView(point);
                        this.MainContainer.ShowView(ucScan);
                        ClientRuntimes.SaveCurrentSettings();
                    }
                    else if (e.ColumnIndex == this.colEdit.Index)
                    {
                        // Edit and copy need the external network. The scan and account buttons do
                        // not check it.
                        if (!NetworkStatusMonitor.HasExtranet)
                        {
                            MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // The update view is built from point.Id alone.
                        UcUpdateCheckinPoint ucUpdate = new UcUpdateCheckinPoint(point.Id);
                        ucUpdate.SaveSuccessed += UcUpdate_SaveSuccessed;
                        this.MainContainer.ShowView(ucUpdate);
                    }
                    else if (e.ColumnIndex == this.colCopy.Index)
                    {
                        if (!NetworkStatusMonitor.HasExtranet)
                        {
                            MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // Copy opens the create view with the source point's id instead of an
                        // empty form.
                        UcCreateCheckinPoint ucCreate = new UcCreateCheckinPoint(point.Id);
                        ucCreate.SaveSuccessed += UcUpdate_SaveSuccessed;
                        this.MainContainer.ShowView(ucCreate);
                    }
                    else if (e.ColumnIndex == this.colShow.Index)
                    {
                        // Any earlier account popup is disposed, so only one is shown.
                        if (_ucBarcode != null && !_ucBarcode.IsDisposed)
                        {
                            _ucBarcode.Dispose();
                        }
                        // A new popup is built for the clicked row's point each time the account
                        // button is pressed.
                        _ucBarcode = new UcBarcode(point);
                        // The popup is placed at the mouse in tableLayoutPanelMain coordinates and
                        // flipped left or up when it would overflow. For example, a popup 300 wide
                        // clicked at x 700 in an 880-wide table lands at x 400.
                        var p = tableLayoutPanelMain.PointToClient(Control.MousePosition);
                        var location = new Point(p.X, p.Y);
                        if (location.X + _ucBarcode.Width > tableLayoutPanelMain.Width)
                        {
                            location.X -= _ucBarcode.Width;
                        }
                        // Example: a popup 200 high clicked at y 500 in the 580-high table would
                        // end at 700, so it moves up to y 300.
                        if (location.Y + _ucBarcode.Height > tableLayoutPanelMain.Height)
                        {
                            location.Y -= _ucBarcode.Height;
                        }
                        this._ucBarcode.Location = location;
                        // The popup is added to this control, not the table. The table sits at 0,0
                        // and fills this control, so the coordinates still match, and BringToFront
                        // puts the popup above the grid.
                        this.Controls.Add(_ucBarcode);
                        this._ucBarcode.BringToFront();
                    }
                }
            }
        }

        #endregion

        #region 工具方法
        /// <summary>
        /// 加载所有选中数据的集合
        /// </summary>
        public async Task<List<CheckinPoint>> GetSelectedItemsAsync()
        {
            // In select-all mode the presenter loads every point for the current view, and the
            // unticked ids are then filtered out.
            var itemsForDispose = new List<CheckinPoint>();
            if (this.IsSelectedAllPage)
            {
                // The loading layer stays up for the whole fetch and the filtering step.
                using (var loadingLayer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), this.ParentForm))
                {
                    itemsForDispose = await _persenter.GetViewAllCheckinPointsAsync();
                    if (UnSelectedItemIds != null && UnSelectedItemIds.Any())
                    {
                        // Example: 40 points loaded with 3 ids excluded leaves 37, the same count
                        // the status line shows.
                        itemsForDispose = itemsForDispose.Where(x => !UnSelectedItemIds.Contains(x.Id)).ToList();
                    }
                }
            }
            else
            {
                // Otherwise the SelectedItems list itself is returned, not a copy. When it is
                // empty, the ticked rows of the current page are collected instead.
                if (SelectedItems != null && SelectedItems.Any())
                {
                    return SelectedItems;
                }
                using (var loadingLayer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), this.ParentForm))
                {
                    // Only rows bound on the current page are scanned here, so nothing from other
                    // pages is included.
                    for (int i = 0; i < dgvCheckinPointList.Rows.Count; i++)
                    {
                        var selectedRow = this.dgvCheckinPointList.Rows[i];
                        if ((bool)selectedRow.Cells[this.colSelect.Index].Value)
                        {
                            itemsForDispose.Add(selectedRow.Tag as CheckinPoint);
                        }
                    }
                }
            }
            // When nothing is ticked this is an empty list, never null. Callers check Count to
            // decide what to do.
            return itemsForDispose;
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            // The layer stays up through FullRefreshAsync and any move to the first page, and is
            // disposed when the using block ends.
            using (var layer = new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Refreshing", "正在刷新数据..."), this.ParentForm))
            {
                // Only a successful full refresh moves paging back to the first page.
                if (await _persenter.FullRefreshAsync())
                {
                    this.PageMoveToFirst();
                }
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        private async void BtnBatchDelete_Click(object sender, EventArgs e)
        {
            // An empty selection shows a warning and stops. Otherwise the user must confirm the
            // count before anything is deleted.
            var itemsForDispose = await GetSelectedItemsAsync();
            // GetSelectedItemsAsync returns a list on every path, so Count is read without a null
            // check.
            if (itemsForDispose.Count <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("CheckinPointListView_Tips_Delete_UnSelected", "请先选中要删除的签到点"));
                return;
            }
            // The prompt includes the count, so for three points the default text reads
            // 确定要删除此3个签到点吗？. Any result other than OK cancels.
            if (MessageBoxEx.ShowQuestion(string.Format(ResourceVisitor.GetString("CheckinPointListView_Tips_Delete", "确定要删除此{0}个签到点吗？"), itemsForDispose.Count), "", ResourceVisitor.GetString("System_Btn_Confirm", "确定删除")) != DialogResult.OK)
            {
                return;
            }
            using (var layer = new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Deleting", "正在删除签到点..."), this.ParentForm))
            {
                // After a successful delete the layer changes its message, the selection is reset
                // and InitView reloads the counts and the list. A failed delete leaves the list as
                // it was.
                if (await _persenter.BatchDeleteAsync(itemsForDispose))
                {
                    // ShowMessage changes the text of the same layer, so one overlay covers both
                    // the delete and the reload that follows.
                    layer.ShowMessage(ResourceVisitor.GetString("CheckinPointListView_Tips_Refreshing", "正在刷新数据..."));
                    ResetSelectedItems();
                    this._persenter.InitView();
                }
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private async void BtnExport_Click(object sender, EventArgs e)
        {
            // Export follows the same selection rules as batch delete. In select-all mode that may
            // load every point before the file dialog opens.
            var itemsForDispose = await GetSelectedItemsAsync();
            if (itemsForDispose.Count <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("CheckinPointListView_Tips_Export_UnSelected", "请先选中要导出的签到点"));
                return;
            }
            // The dialog offers only .zip files. Export uses the chosen file name and the same
            // selection that batch delete uses.
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                await _persenter.ExportAsync(this.saveFileDialog.FileName, itemsForDispose);
                // This layer is created after ExportAsync returns. It is given this control and
                // the name ExportCheckinPointStateChanged instead of the parent form.
                var layer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Exporting", "导出中..."), this, "ExportCheckinPointStateChanged");
            }
        }

        /// <summary>
        /// 表格鼠标移入
        /// </summary>
        private void DgvCheckinPointList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Enter events for the header row are ignored.
            if (e.RowIndex >= 0)
            {
                // The cursor becomes a hand over the clickable columns. Only the name cell also
                // changes colour so it looks like a link.
                if (e.ColumnIndex == colName.Index || e.ColumnIndex == colOperation.Index || e.ColumnIndex == colEdit.Index || e.ColumnIndex == colCopy.Index || e.ColumnIndex == colShow.Index)
                {
                    // The cursor is set on this whole control, not on the grid. CellMouseLeave
                    // puts it back.
                    this.Cursor = Cursors.Hand;
                    if (e.ColumnIndex == colName.Index)
                    {
                        // Both the normal and the selected fore colours are set, so the link
                        // colour also shows on the selected row.
                        this.dgvCheckinPointList.Rows[e.RowIndex].Cells[colName.Index].Style.ForeColor = Color.FromArgb(75, 101, 175);
                        this.dgvCheckinPointList.Rows[e.RowIndex].Cells[colName.Index].Style.SelectionForeColor = Color.FromArgb(75, 101, 175);
                    }
                }
            }
        }

        /// <summary>
        /// 表格鼠标移出
        /// </summary>
        private void DgvCheckinPointList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Leaving any cell resets that row's name cell, index 1, to the grid defaults and
                // restores the cursor, whichever column was left.
                this.dgvCheckinPointList.Rows[e.RowIndex].Cells[1].Style.ForeColor = this.dgvCheckinPointList.DefaultCellStyle.ForeColor;
                // Cells[1] is colName by the AddRange order, the same cell that CellMouseEnter
                // colours through colName.Index.
                this.dgvCheckinPointList.Rows[e.RowIndex].Cells[1].Style.SelectionForeColor = this.dgvCheckinPointList.DefaultCellStyle.SelectionForeColor;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 归档
        /// </summary>
        private void LblFiled_Click(object sender, EventArgs e)
        {
            // When a point is restored in the archive view, this list refreshes by diff.
            var view = new UcArchivedCheckinPointList();
            MainContainer.ShowView(view);
            // The restore handler is attached after ShowView.
            view.CheckinPointRestored += UcList_CheckinPointRestored;
        }

        private void UcList_CheckinPointRestored(object sender, EventArgs e)
        {
            // The refresh runs on a BackgroundWorker thread, which waits there until
            // DiffRefreshAsync finishes.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, arg) =>
            {
                _persenter.DiffRefreshAsync().Wait();
            };
            // RunWorkerAsync returns at once, so this handler does not wait for the refresh to
            // finish.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// 签到点组
        /// </summary>
        private void lblCheckinPointClerk_Click(object sender, EventArgs e)
        {
            // Opening point groups needs the external network.
            if (!NetworkStatusMonitor.HasExtranet)
            {
                MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The group view is shown in MainContainer like the other views. No refresh handler is
            // attached to it.
            CheckinPointGroup view = new CheckinPointGroup();
            MainContainer.ShowView(view);
        }
        /// <summary>
        /// IMenuLinkView member. It moves to the first page through the presenter and leaves the
        /// selection lists as they are.
        /// </summary>
        public void RefreshView()
        {
             // Starts the move back to the first page without awaiting it.
             _persenter.MoveToFirstAsync().ConfigureAwait(false);
        }
        private void space_Click(object sender, EventArgs e)
        {
            // Clicks on this control, its panels or the grid close the account popup.
            // InitializeComponent wires space_Click to each of them.
            if (_ucBarcode != null && !_ucBarcode.IsDisposed)
            {
                // Disposing a control also removes it from its parent's Controls, so the popup
                // leaves this control.
                _ucBarcode.Dispose();
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Releases components first, then lets the base dispose the child controls, which include
        /// any account popup still in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a five-row table holds the type links, the buttons and search box, the
        /// status line, the grid and, after Load, the pager. The column order set here is what the
        /// index-based lookups in Load and CellMouseLeave depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCheckinPointList));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            this.saveFileDialog = new SaveFileDialog();
            this.tableLayoutPanelMain = new AutoDrawBorderTableLayoutPanel();
            this.flowLayoutPanelTop = new FlowLayoutPanel();
            this.linkAll = new UcLinkLabelEx();
            this.linkReg = new UcLinkLabelEx();
            this.linkMeet = new UcLinkLabelEx();
            this.linkAgenda = new UcLinkLabelEx();
            this.linkTransfer = new UcLinkLabelEx();
            this.linkRestaurant = new UcLinkLabelEx();
            this.linkStay = new UcLinkLabelEx();
            this.panelButtons = new Panel();
            this.ucSearchInput = new UcSearchInput();
            this.btnRefresh = new UcButtonEx();
            this.btnBatchDelete = new UcButtonEx();
            this.btnExport = new UcButtonEx();
            this.btnCreateCheckinPoint = new UcButtonEx();
            this.panelSelectStatus = new AutoDrawBorderPanel();
            this.lblCheckinPointClerk = new CanSelectedExLabel();
            this.lblFiled = new CanSelectedExLabel();
            this.lblSelectStatus = new Label();
            this.panelTable = new AutoDrawBorderPanel();
            this.dgvCheckinPointList = new DataGridViewEx();
            this.colSelect = new DataGridViewCheckBoxColumnEx();
            this.colName = new DataGridViewTextBoxColumn();
            this.colType = new DataGridViewTextBoxColumn();
            this.colShow = new DataGridViewButtonColumnEx();
            this.colOperation = new DataGridViewButtonColumnEx();
            this.colEdit = new DataGridViewButtonColumnEx();
            this.colCopy = new DataGridViewButtonColumnEx();
            this.dataGridViewCheckBoxColumnEx1 = new DataGridViewCheckBoxColumnEx();
            this.dataGridViewButtonColumnEx1 = new DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx2 = new DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx3 = new DataGridViewButtonColumnEx();
            this.dataGridViewButtonColumnEx4 = new DataGridViewButtonColumnEx();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.tableLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanelTop.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelSelectStatus.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointList)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.zip";
            this.saveFileDialog.Filter = "excel文件|*.zip";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelTop, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelSelectStatus, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 3);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 5;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 74F));
            this.tableLayoutPanelMain.Size = new Size(880, 580);
            this.tableLayoutPanelMain.TabIndex = 0;
            this.tableLayoutPanelMain.Click += new EventHandler(this.space_Click);
            // 
            // flowLayoutPanelTop
            // 
            this.flowLayoutPanelTop.AutoScroll = true;
            this.flowLayoutPanelTop.BackColor = Color.Transparent;
            this.flowLayoutPanelTop.Controls.Add(this.linkAll);
            this.flowLayoutPanelTop.Controls.Add(this.linkReg);
            this.flowLayoutPanelTop.Controls.Add(this.linkMeet);
            this.flowLayoutPanelTop.Controls.Add(this.linkAgenda);
            this.flowLayoutPanelTop.Controls.Add(this.linkTransfer);
            this.flowLayoutPanelTop.Controls.Add(this.linkRestaurant);
            this.flowLayoutPanelTop.Controls.Add(this.linkStay);
            this.flowLayoutPanelTop.Dock = DockStyle.Fill;
            this.flowLayoutPanelTop.Location = new Point(0, 0);
            this.flowLayoutPanelTop.Margin = new Padding(0);
            this.flowLayoutPanelTop.Name = "flowLayoutPanelTop";
            this.flowLayoutPanelTop.Padding = new Padding(10, 0, 10, 0);
            this.flowLayoutPanelTop.Size = new Size(880, 40);
            this.flowLayoutPanelTop.TabIndex = 0;
            this.flowLayoutPanelTop.Click += new EventHandler(this.space_Click);
            // 
            // linkAll
            // 
            this.linkAll.AutoWidth = true;
            this.linkAll.Cursor = Cursors.Hand;
            this.linkAll.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkAll.Location = new Point(30, 0);
            this.linkAll.Margin = new Padding(20, 0, 0, 0);
            this.linkAll.Name = "linkAll";
            this.linkAll.SelectedStateFont = null;
            this.linkAll.SelectedStateForeColor = Color.FromArgb(226, 34, 44);
            this.linkAll.SelectGroupName = "CheckinPoint";
            this.linkAll.Size = new Size(44, 40);
            this.linkAll.SupportAutoCancelSelectState = false;
            this.linkAll.TabIndex = 4;
            this.linkAll.Text = "全部 0";
            this.linkAll.SelectStateChanged += new EventHandler<SelectStateChangedEventArgs>(this.LblAll_SelectStateChanged);
            // 
            // linkReg
            // 
            this.linkReg.AutoWidth = true;
            this.linkReg.Cursor = Cursors.Hand;
            this.linkReg.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkReg.Location = new Point(94, 0);
            this.linkReg.Margin = new Padding(20, 0, 0, 0);
            this.linkReg.Name = "linkReg";
            this.linkReg.SelectedStateFont = null;
            this.linkReg.SelectedStateForeColor = Color.FromArgb(226, 34, 44);
            this.linkReg.SelectGroupName = "CheckinPoint";
            this.linkReg.Size = new Size(71, 40);
            this.linkReg.SupportAutoCancelSelectState = false;
            this.linkReg.TabIndex = 5;
            this.linkReg.Tag = "Register";
            this.linkReg.Text = "注册签到 0";
            this.linkReg.SelectStateChanged += new EventHandler<SelectStateChangedEventArgs>(this.LblAll_SelectStateChanged);
            // 
            // linkMeet
            // 
            this.linkMeet.AutoWidth = true;
            this.linkMeet.Cursor = Cursors.Hand;
            this.linkMeet.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkMeet.Location = new Point(185, 0);
            this.linkMeet.Margin = new Padding(20, 0, 0, 0);
            this.linkMeet.Name = "linkMeet";
            this.linkMeet.SelectedStateFont = null;
            this.linkMeet.SelectedStateForeColor = Color.FromArgb(226, 34, 44);
            this.linkMeet.SelectGroupName = "CheckinPoint";
            this.linkMeet.Size = new Size(71, 40);
            this.linkMeet.SupportAutoCancelSelectState = false;
            this.linkMeet.TabIndex = 6;
            this.linkMeet.Tag = "Meeting";
            this.linkMeet.Text = "会场签到 0";
            this.linkMeet.SelectStateChanged += new EventHandler<SelectStateChangedEventArgs>(this.LblAll_SelectStateChanged);
            // 
            // linkAgenda
            // 
            this.linkAgenda.AutoWidth = true;
            this.linkAgenda.Cursor = Cursors.Hand;
            this.linkAgenda.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkAgenda.Location = new Point(276, 0);
            this.linkAgenda.Margin = new Padding(20, 0, 0, 0);
            this.linkAgenda.Name = "linkAgenda";
            this.linkAgenda.SelectedStateFont = null;
            this.linkAgenda.SelectedStateForeColor = Color.FromArgb(226, 34, 44);
            this.linkAgenda.SelectGroupName = "CheckinPoint";
            this.linkAgenda.Size = new Size(71, 40);
            this.linkAgenda.SupportAutoCancelSelectState = false;
            this.linkAgenda.TabIndex = 7;
            this.linkAgenda.Tag = "Agenda";
            this.linkAgenda.Text = "日程签到 0";
            this.linkAgenda.SelectStateChanged += new EventHandler<SelectStateChangedEventArgs>(this.LblAll_SelectStateChanged);
            // 
            // linkTransfer
            // 
            this.linkTransfer.AutoWidth = true;
            this.linkTransfer.Cursor = Cursors.Hand;
            this.linkTransfer.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkTransfer.Location = new Point(367, 0);
            this.linkTransfer.Margin = new Padding(20, 0, 0, 0);
            this.linkTransfer.Name = "linkTransfer";
            this.linkTransfer.SelectedStateFont = null;
            this.linkTransfer.SelectedStateForeColor = Color.FromArgb(226, 34, 44);
            this.linkTransfer.SelectGroupName = "CheckinPoint";
            this.linkTransfer.Size = new Size(85, 40);
            this.linkTransfer.SupportAutoCancelSelectState = false;
            this.linkTransfer.TabIndex = 8;
            this.linkTransfer.Tag = "Transfer";
            this.linkTransfer.Text = "接送机签到 0";
            this.linkTransfer.SelectStateChanged += new EventHandler<SelectStateChangedEventArgs>(this.LblAll_SelectStateChanged);
            // 
            // linkRestaurant
            // 
            this.linkRestaurant.AutoWidth = true;
            this.linkRestaurant.Cursor = Cursors.Hand;
            this.linkRestaurant.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkRestaurant.Location = new Point(472, 0);
            this.linkRestaurant.Margin = new Padding(20, 0, 0, 0);
            this.linkRestaurant.Name = "linkRestaurant";
            this.linkRestaurant.SelectedStateFont = null;
            this.linkRestaurant.SelectedStateForeColor = Color.FromArgb(226, 34, 44);
            this.linkRestaurant.SelectGroupName = "CheckinPoint";
            this.linkRestaurant.Size = new Size(71, 40);
            this.linkRestaurant.SupportAutoCancelSelectState = false;
            this.linkRestaurant.TabIndex = 9;
            this.linkRestaurant.Tag = "Restaurant";
            this.linkRestaurant.Text = "餐饮签到 0";
            this.linkRestaurant.SelectStateChanged += new EventHandler<SelectStateChangedEventArgs>(this.LblAll_SelectStateChanged);
            // 
            // linkStay
            // 
            this.linkStay.AutoWidth = true;
            this.linkStay.Cursor = Cursors.Hand;
            this.linkStay.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linkStay.Location = new Point(563, 0);
            this.linkStay.Margin = new Padding(20, 0, 0, 0);
            this.linkStay.Name = "linkStay";
            this.linkStay.SelectedStateFont = null;
            this.linkStay.SelectedStateForeColor = Color.FromArgb(226, 34, 44);
            this.linkStay.SelectGroupName = "CheckinPoint";
            this.linkStay.Size = new Size(71, 40);
            this.linkStay.SupportAutoCancelSelectState = false;
            this.linkStay.TabIndex = 10;
            this.linkStay.Tag = "Stay";
            this.linkStay.Text = "住宿签到 0";
            this.linkStay.SelectStateChanged += new EventHandler<SelectStateChangedEventArgs>(this.LblAll_SelectStateChanged);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.ucSearchInput);
            this.panelButtons.Controls.Add(this.btnRefresh);
            this.panelButtons.Controls.Add(this.btnBatchDelete);
            this.panelButtons.Controls.Add(this.btnExport);
            this.panelButtons.Controls.Add(this.btnCreateCheckinPoint);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Location = new Point(0, 40);
            this.panelButtons.Margin = new Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(880, 60);
            this.panelButtons.TabIndex = 1;
            this.panelButtons.Click += new EventHandler(this.space_Click);
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.BackColor = Color.Transparent;
            this.ucSearchInput.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new Point(530, 14);
            this.ucSearchInput.Margin = new Padding(0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new Size(320, 32);
            this.ucSearchInput.TabIndex = 17;
            this.ucSearchInput.TipColor = Color.FromArgb(191, 191, 191);
            this.ucSearchInput.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.TipText = "请输入签到点名称";
            this.ucSearchInput.TipWidth = 290;
            this.ucSearchInput.Search += new EventHandler<SearchEventArgs>(this.UcSearchInput_Search);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ActionBehavior = null;
            this.btnRefresh.ActionDataType = null;
            this.btnRefresh.ActionDescription = null;
            this.btnRefresh.ActionName = null;
            this.btnRefresh.BackColor = Color.White;
            this.btnRefresh.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = Color.Black;
            this.btnRefresh.Icon = Properties.Resources.icon_refresh;
            this.btnRefresh.IconLocation = new Point(12, 6);
            this.btnRefresh.IconSize = new Size(16, 16);
            this.btnRefresh.IsOnlineOperation = true;
            this.btnRefresh.Location = new Point(354, 16);
            this.btnRefresh.Margin = new Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RightToLeft = RightToLeft.No;
            this.btnRefresh.Size = new Size(96, 28);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Title = "刷新";
            this.btnRefresh.TitleLocation = new Point(32, 5);
            this.btnRefresh.Click += new EventHandler(this.BtnRefresh_Click);
            // 
            // btnBatchDelete
            // 
            this.btnBatchDelete.ActionBehavior = null;
            this.btnBatchDelete.ActionDataType = null;
            this.btnBatchDelete.ActionDescription = null;
            this.btnBatchDelete.ActionName = null;
            this.btnBatchDelete.BackColor = Color.White;
            this.btnBatchDelete.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnBatchDelete.Cursor = Cursors.Hand;
            this.btnBatchDelete.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBatchDelete.ForeColor = Color.Black;
            this.btnBatchDelete.Icon = Properties.Resources.icon_delete;
            this.btnBatchDelete.IconLocation = new Point(12, 6);
            this.btnBatchDelete.IconSize = new Size(16, 16);
            this.btnBatchDelete.IsOnlineOperation = true;
            this.btnBatchDelete.Location = new Point(250, 16);
            this.btnBatchDelete.Margin = new Padding(0);
            this.btnBatchDelete.Name = "btnBatchDelete";
            this.btnBatchDelete.RightToLeft = RightToLeft.No;
            this.btnBatchDelete.Size = new Size(96, 28);
            this.btnBatchDelete.TabIndex = 2;
            this.btnBatchDelete.Title = "批量删除";
            this.btnBatchDelete.TitleLocation = new Point(32, 5);
            this.btnBatchDelete.Click += new EventHandler(this.BtnBatchDelete_Click);
            // 
            // btnExport
            // 
            this.btnExport.ActionBehavior = null;
            this.btnExport.ActionDataType = null;
            this.btnExport.ActionDescription = null;
            this.btnExport.ActionName = null;
            this.btnExport.BackColor = Color.White;
            this.btnExport.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnExport.Cursor = Cursors.Hand;
            this.btnExport.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExport.ForeColor = Color.Black;
            this.btnExport.Icon = Properties.Resources.icon_export_2;
            this.btnExport.IconLocation = new Point(12, 6);
            this.btnExport.IconSize = new Size(16, 16);
            this.btnExport.IsOnlineOperation = false;
            this.btnExport.Location = new Point(146, 16);
            this.btnExport.Margin = new Padding(0);
            this.btnExport.Name = "btnExport";
            this.btnExport.RightToLeft = RightToLeft.No;
            this.btnExport.Size = new Size(96, 28);
            this.btnExport.TabIndex = 1;
            this.btnExport.Title = "导出全部";
            this.btnExport.TitleLocation = new Point(32, 5);
            this.btnExport.Click += new EventHandler(this.BtnExport_Click);
            // 
            // btnCreateCheckinPoint
            // 
            this.btnCreateCheckinPoint.ActionBehavior = null;
            this.btnCreateCheckinPoint.ActionDataType = null;
            this.btnCreateCheckinPoint.ActionDescription = null;
            this.btnCreateCheckinPoint.ActionName = null;
            this.btnCreateCheckinPoint.BackColor = Color.White;
            this.btnCreateCheckinPoint.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnCreateCheckinPoint.Cursor = Cursors.Hand;
            this.btnCreateCheckinPoint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCreateCheckinPoint.ForeColor = Color.Black;
            this.btnCreateCheckinPoint.Icon = ((Image)(resources.GetObject("btnCreateCheckinPoint.Icon")));
            this.btnCreateCheckinPoint.IconLocation = new Point(12, 6);
            this.btnCreateCheckinPoint.IconSize = new Size(16, 16);
            this.btnCreateCheckinPoint.IsOnlineOperation = true;
            this.btnCreateCheckinPoint.Location = new Point(30, 16);
            this.btnCreateCheckinPoint.Margin = new Padding(0);
            this.btnCreateCheckinPoint.Name = "btnCreateCheckinPoint";
            this.btnCreateCheckinPoint.RightToLeft = RightToLeft.No;
            this.btnCreateCheckinPoint.Size = new Size(108, 28);
            this.btnCreateCheckinPoint.TabIndex = 0;
            this.btnCreateCheckinPoint.Title = "创建签到点";
            this.btnCreateCheckinPoint.TitleLocation = new Point(32, 5);
            this.btnCreateCheckinPoint.Click += new EventHandler(this.BtnCreateCheckinPoint_Click);
            // 
            // panelSelectStatus
            // 
            this.panelSelectStatus.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.panelSelectStatus.BorderColor = Color.FromArgb(236, 235, 240);
            this.panelSelectStatus.BorderType = BorderType.Bottom;
            this.panelSelectStatus.Controls.Add(this.lblCheckinPointClerk);
            this.panelSelectStatus.Controls.Add(this.lblFiled);
            this.panelSelectStatus.Controls.Add(this.lblSelectStatus);
            this.panelSelectStatus.Dock = DockStyle.Fill;
            this.panelSelectStatus.Location = new Point(30, 100);
            this.panelSelectStatus.Margin = new Padding(30, 0, 30, 0);
            this.panelSelectStatus.Name = "panelSelectStatus";
            this.panelSelectStatus.Size = new Size(820, 28);
            this.panelSelectStatus.TabIndex = 2;
            this.panelSelectStatus.ViewImage = null;
            this.panelSelectStatus.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // lblCheckinPointClerk
            // 
            this.lblCheckinPointClerk.ActionBehavior = null;
            this.lblCheckinPointClerk.ActionDataType = null;
            this.lblCheckinPointClerk.ActionDescription = null;
            this.lblCheckinPointClerk.ActionName = null;
            this.lblCheckinPointClerk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblCheckinPointClerk.AutoBorderColor = false;
            this.lblCheckinPointClerk.BorderStyle = ButtonBorderStyle.None;
            this.lblCheckinPointClerk.Cursor = Cursors.Hand;
            this.lblCheckinPointClerk.ForeColor = Color.FromArgb(149, 150, 156);
            this.lblCheckinPointClerk.Image = Properties.Resources.icon_账号互通;
            this.lblCheckinPointClerk.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblCheckinPointClerk.IsOnlineOperation = false;
            this.lblCheckinPointClerk.Location = new Point(598, 0);
            this.lblCheckinPointClerk.MouseEnterBackColor = Color.Empty;
            this.lblCheckinPointClerk.MouseEnterBackgroundImage = null;
            this.lblCheckinPointClerk.MouseEnterFont = null;
            this.lblCheckinPointClerk.MouseEnterForeColor = Color.Empty;
            this.lblCheckinPointClerk.Name = "lblCheckinPointClerk";
            this.lblCheckinPointClerk.NotSupportBackgroundImage = null;
            this.lblCheckinPointClerk.NotSupportFont = null;
            this.lblCheckinPointClerk.NotSupportForeColor = Color.Empty;
            this.lblCheckinPointClerk.NotSupportLanClientModel = false;
            this.lblCheckinPointClerk.NotSupportOfflineModel = false;
            this.lblCheckinPointClerk.NotSupportPartialClientModel = false;
            this.lblCheckinPointClerk.SelectedStateBackColor = Color.Empty;
            this.lblCheckinPointClerk.SelectedStateBackgroundImage = null;
            this.lblCheckinPointClerk.SelectedStateFont = null;
            this.lblCheckinPointClerk.SelectedStateForeColor = Color.Empty;
            this.lblCheckinPointClerk.SelectedStateImage = Properties.Resources.icon_账号互通;
            this.lblCheckinPointClerk.SelectGroupName = null;
            this.lblCheckinPointClerk.Size = new Size(105, 16);
            this.lblCheckinPointClerk.SupportAutoCancelSelectState = true;
            this.lblCheckinPointClerk.TabIndex = 7;
            this.lblCheckinPointClerk.Text = "签到点账号互通";
            this.lblCheckinPointClerk.TextAlign = ContentAlignment.MiddleRight;
            this.lblCheckinPointClerk.ToolTipText = null;
            this.lblCheckinPointClerk.Visible = false;
            this.lblCheckinPointClerk.Click += new EventHandler(this.lblCheckinPointClerk_Click);
            // 
            // lblFiled
            // 
            this.lblFiled.ActionBehavior = null;
            this.lblFiled.ActionDataType = null;
            this.lblFiled.ActionDescription = null;
            this.lblFiled.ActionName = null;
            this.lblFiled.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblFiled.AutoBorderColor = false;
            this.lblFiled.BorderStyle = ButtonBorderStyle.None;
            this.lblFiled.Cursor = Cursors.Hand;
            this.lblFiled.ForeColor = Color.FromArgb(149, 150, 156);
            this.lblFiled.Image = Properties.Resources.icon_delete_gray;
            this.lblFiled.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblFiled.IsOnlineOperation = false;
            this.lblFiled.Location = new Point(721, 1);
            this.lblFiled.Margin = new Padding(0);
            this.lblFiled.MouseEnterBackColor = Color.Empty;
            this.lblFiled.MouseEnterBackgroundImage = null;
            this.lblFiled.MouseEnterFont = null;
            this.lblFiled.MouseEnterForeColor = Color.Empty;
            this.lblFiled.Name = "lblFiled";
            this.lblFiled.NotSupportBackgroundImage = null;
            this.lblFiled.NotSupportFont = null;
            this.lblFiled.NotSupportForeColor = Color.Empty;
            this.lblFiled.NotSupportLanClientModel = false;
            this.lblFiled.NotSupportOfflineModel = false;
            this.lblFiled.NotSupportPartialClientModel = false;
            this.lblFiled.SelectedStateBackColor = Color.Empty;
            this.lblFiled.SelectedStateBackgroundImage = null;
            this.lblFiled.SelectedStateFont = null;
            this.lblFiled.SelectedStateForeColor = Color.Empty;
            this.lblFiled.SelectedStateImage = Properties.Resources.icon_delete_gray;
            this.lblFiled.SelectGroupName = null;
            this.lblFiled.Size = new Size(85, 17);
            this.lblFiled.SupportAutoCancelSelectState = true;
            this.lblFiled.TabIndex = 6;
            this.lblFiled.Text = "归档 {0}";
            this.lblFiled.TextAlign = ContentAlignment.MiddleRight;
            this.lblFiled.ToolTipText = null;
            this.lblFiled.Click += new EventHandler(this.LblFiled_Click);
            // 
            // lblSelectStatus
            // 
            this.lblSelectStatus.AutoSize = true;
            this.lblSelectStatus.ForeColor = Color.FromArgb(206, 207, 211);
            this.lblSelectStatus.Location = new Point(1, -2);
            this.lblSelectStatus.Name = "lblSelectStatus";
            this.lblSelectStatus.Size = new Size(82, 17);
            this.lblSelectStatus.TabIndex = 3;
            this.lblSelectStatus.Text = "共0个，已选0";
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = Color.FromArgb(227, 227, 227);
            this.panelTable.Controls.Add(this.dgvCheckinPointList);
            this.panelTable.Dock = DockStyle.Fill;
            this.panelTable.Location = new Point(30, 128);
            this.panelTable.Margin = new Padding(30, 0, 30, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new Size(820, 378);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // dgvCheckinPointList
            // 
            this.dgvCheckinPointList.AllowUserToAddRows = false;
            this.dgvCheckinPointList.AllowUserToDeleteRows = false;
            this.dgvCheckinPointList.AllowUserToResizeColumns = false;
            this.dgvCheckinPointList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.dgvCheckinPointList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCheckinPointList.BackgroundColor = Color.FromArgb(252, 252, 252);
            this.dgvCheckinPointList.BorderStyle = BorderStyle.None;
            this.dgvCheckinPointList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCheckinPointList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvCheckinPointList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCheckinPointList.ColumnHeadersHeight = 44;
            this.dgvCheckinPointList.Columns.AddRange(new DataGridViewColumn[] {
            this.colSelect,
            this.colName,
            this.colType,
            this.colShow,
            this.colOperation,
            this.colEdit,
            this.colCopy});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvCheckinPointList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCheckinPointList.Dock = DockStyle.Fill;
            this.dgvCheckinPointList.EnableAutoScaleWidth = true;
            this.dgvCheckinPointList.EnableHeadersVisualStyles = false;
            this.dgvCheckinPointList.GridColor = Color.FromArgb(236, 235, 240);
            this.dgvCheckinPointList.IsSelectedAllPage = false;
            this.dgvCheckinPointList.Location = new Point(0, 0);
            this.dgvCheckinPointList.Margin = new Padding(0);
            this.dgvCheckinPointList.MultiSelect = false;
            this.dgvCheckinPointList.Name = "dgvCheckinPointList";
            this.dgvCheckinPointList.ReadOnly = true;
            this.dgvCheckinPointList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvCheckinPointList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCheckinPointList.RowHeadersVisible = false;
            this.dgvCheckinPointList.RowHeadersWidth = 50;
            this.dgvCheckinPointList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvCheckinPointList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            this.dgvCheckinPointList.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgvCheckinPointList.RowTemplate.Height = 64;
            this.dgvCheckinPointList.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvCheckinPointList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckinPointList.ShowFirstRowTopHorizontalGrid = true;
            this.dgvCheckinPointList.Size = new Size(820, 378);
            this.dgvCheckinPointList.TabIndex = 9;
            this.dgvCheckinPointList.CellButtonClick += new EventHandler<DataGridViewCellMouseEventArgs>(this.DgvCheckinPointList_CellButtonClick);
            this.dgvCheckinPointList.CellContentClick += new DataGridViewCellEventHandler(this.DgvCheckinPointList_CellContentClick);
            this.dgvCheckinPointList.CellMouseEnter += new DataGridViewCellEventHandler(this.DgvCheckinPointList_CellMouseEnter);
            this.dgvCheckinPointList.CellMouseLeave += new DataGridViewCellEventHandler(this.DgvCheckinPointList_CellMouseLeave);
            this.dgvCheckinPointList.CellValueChanged += new DataGridViewCellEventHandler(this.dgvCheckinPointList_CellValueChanged);
            this.dgvCheckinPointList.Click += new EventHandler(this.space_Click);
            // 
            // colSelect
            // 
            this.colSelect.CheckedImage = ((Image)(resources.GetObject("colSelect.CheckedImage")));
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle6.NullValue = false;
            this.colSelect.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSelect.Frozen = true;
            this.colSelect.HeaderText = "";
            this.colSelect.IsAllChecked = false;
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            this.colSelect.ThreeStateImage = ((Image)(resources.GetObject("colSelect.ThreeStateImage")));
            this.colSelect.UncheckedImage = ((Image)(resources.GetObject("colSelect.UncheckedImage")));
            this.colSelect.Width = 20;
            // 
            // colName
            // 
            dataGridViewCellStyle7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.colName.DefaultCellStyle = dataGridViewCellStyle7;
            this.colName.Frozen = true;
            this.colName.HeaderText = "签到点";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 210;
            // 
            // colType
            // 
            this.colType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.colType.DefaultCellStyle = dataGridViewCellStyle8;
            this.colType.Frozen = true;
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colType.Width = 110;
            // 
            // colShow
            // 
            this.colShow.ButtonBackColor = Color.White;
            this.colShow.ButtonBorderColor = Color.Empty;
            this.colShow.ButtonFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colShow.ButtonForeColor = Color.Black;
            this.colShow.ButtonImage = Properties.Resources.icon_预览;
            this.colShow.ButtonSize = new Size(100, 30);
            this.colShow.ButtonText = "账号";
            this.colShow.Cursor = Cursors.Hand;
            dataGridViewCellStyle9.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colShow.DefaultCellStyle = dataGridViewCellStyle9;
            this.colShow.Frozen = true;
            this.colShow.HeaderText = "签到点账号";
            this.colShow.ImageSize = new Size(14, 14);
            this.colShow.Name = "colShow";
            this.colShow.ReadOnly = true;
            this.colShow.Resizable = DataGridViewTriState.False;
            this.colShow.Width = 150;
            // 
            // colOperation
            // 
            this.colOperation.ButtonBackColor = Color.FromArgb(32, 97, 230);
            this.colOperation.ButtonBorderColor = Color.Empty;
            this.colOperation.ButtonFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colOperation.ButtonForeColor = Color.White;
            this.colOperation.ButtonImage = Properties.Resources.icon_checkin;
            this.colOperation.ButtonSize = new Size(130, 32);
            this.colOperation.ButtonText = "立即签到";
            this.colOperation.Cursor = Cursors.Hand;
            dataGridViewCellStyle10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colOperation.DefaultCellStyle = dataGridViewCellStyle10;
            this.colOperation.Frozen = true;
            this.colOperation.HeaderText = "操作";
            this.colOperation.ImageSize = new Size(14, 14);
            this.colOperation.Name = "colOperation";
            this.colOperation.ReadOnly = true;
            this.colOperation.Resizable = DataGridViewTriState.False;
            this.colOperation.Width = 130;
            // 
            // colEdit
            // 
            this.colEdit.ButtonBackColor = Color.White;
            this.colEdit.ButtonBorderColor = Color.Empty;
            this.colEdit.ButtonFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colEdit.ButtonForeColor = Color.Black;
            this.colEdit.ButtonImage = Properties.Resources.icon_edit;
            this.colEdit.ButtonSize = new Size(90, 30);
            this.colEdit.ButtonText = "设置";
            this.colEdit.Cursor = Cursors.Hand;
            dataGridViewCellStyle11.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colEdit.DefaultCellStyle = dataGridViewCellStyle11;
            this.colEdit.Frozen = true;
            this.colEdit.HeaderText = "";
            this.colEdit.ImageSize = new Size(14, 14);
            this.colEdit.Name = "colEdit";
            this.colEdit.ReadOnly = true;
            this.colEdit.Resizable = DataGridViewTriState.False;
            this.colEdit.Width = 90;
            // 
            // colCopy
            // 
            this.colCopy.ButtonBackColor = Color.White;
            this.colCopy.ButtonBorderColor = Color.Empty;
            this.colCopy.ButtonFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colCopy.ButtonForeColor = Color.Black;
            this.colCopy.ButtonImage = Properties.Resources.icon_copy;
            this.colCopy.ButtonSize = new Size(90, 30);
            this.colCopy.ButtonText = "复制";
            this.colCopy.Cursor = Cursors.Hand;
            dataGridViewCellStyle12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.colCopy.DefaultCellStyle = dataGridViewCellStyle12;
            this.colCopy.Frozen = true;
            this.colCopy.HeaderText = "";
            this.colCopy.ImageSize = new Size(14, 14);
            this.colCopy.Name = "colCopy";
            this.colCopy.ReadOnly = true;
            this.colCopy.Resizable = DataGridViewTriState.False;
            this.colCopy.Width = 90;
            // 
            // dataGridViewCheckBoxColumnEx1
            // 
            this.dataGridViewCheckBoxColumnEx1.CheckedImage = ((Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.CheckedImage")));
            this.dataGridViewCheckBoxColumnEx1.Frozen = true;
            this.dataGridViewCheckBoxColumnEx1.HeaderText = "";
            this.dataGridViewCheckBoxColumnEx1.IsAllChecked = false;
            this.dataGridViewCheckBoxColumnEx1.Name = "dataGridViewCheckBoxColumnEx1";
            this.dataGridViewCheckBoxColumnEx1.ThreeStateImage = ((Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.ThreeStateImage")));
            this.dataGridViewCheckBoxColumnEx1.UncheckedImage = ((Image)(resources.GetObject("dataGridViewCheckBoxColumnEx1.UncheckedImage")));
            this.dataGridViewCheckBoxColumnEx1.Width = 20;
            // 
            // dataGridViewButtonColumnEx1
            // 
            this.dataGridViewButtonColumnEx1.ButtonBackColor = Color.White;
            this.dataGridViewButtonColumnEx1.ButtonBorderColor = Color.Empty;
            this.dataGridViewButtonColumnEx1.ButtonFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx1.ButtonForeColor = Color.Black;
            this.dataGridViewButtonColumnEx1.ButtonImage = Properties.Resources.icon_预览;
            this.dataGridViewButtonColumnEx1.ButtonSize = new Size(100, 30);
            this.dataGridViewButtonColumnEx1.ButtonText = "账号";
            this.dataGridViewButtonColumnEx1.Cursor = Cursors.Hand;
            this.dataGridViewButtonColumnEx1.Frozen = true;
            this.dataGridViewButtonColumnEx1.HeaderText = "签到点账号";
            this.dataGridViewButtonColumnEx1.ImageSize = new Size(14, 14);
            this.dataGridViewButtonColumnEx1.Name = "dataGridViewButtonColumnEx1";
            this.dataGridViewButtonColumnEx1.Resizable = DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx1.Width = 150;
            // 
            // dataGridViewButtonColumnEx2
            // 
            this.dataGridViewButtonColumnEx2.ButtonBackColor = Color.FromArgb(75, 101, 175);
            this.dataGridViewButtonColumnEx2.ButtonBorderColor = Color.Empty;
            this.dataGridViewButtonColumnEx2.ButtonFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx2.ButtonForeColor = Color.White;
            this.dataGridViewButtonColumnEx2.ButtonImage = Properties.Resources.icon_checkin;
            this.dataGridViewButtonColumnEx2.ButtonSize = new Size(104, 30);
            this.dataGridViewButtonColumnEx2.ButtonText = "立即签到";
            this.dataGridViewButtonColumnEx2.Cursor = Cursors.Hand;
            this.dataGridViewButtonColumnEx2.Frozen = true;
            this.dataGridViewButtonColumnEx2.HeaderText = "操作";
            this.dataGridViewButtonColumnEx2.ImageSize = new Size(14, 14);
            this.dataGridViewButtonColumnEx2.Name = "dataGridViewButtonColumnEx2";
            this.dataGridViewButtonColumnEx2.Resizable = DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx2.Width = 120;
            // 
            // dataGridViewButtonColumnEx3
            // 
            this.dataGridViewButtonColumnEx3.ButtonBackColor = Color.White;
            this.dataGridViewButtonColumnEx3.ButtonBorderColor = Color.Empty;
            this.dataGridViewButtonColumnEx3.ButtonFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx3.ButtonForeColor = Color.Black;
            this.dataGridViewButtonColumnEx3.ButtonImage = Properties.Resources.icon_edit;
            this.dataGridViewButtonColumnEx3.ButtonSize = new Size(65, 30);
            this.dataGridViewButtonColumnEx3.ButtonText = "设置";
            this.dataGridViewButtonColumnEx3.Cursor = Cursors.Hand;
            this.dataGridViewButtonColumnEx3.Frozen = true;
            this.dataGridViewButtonColumnEx3.HeaderText = "";
            this.dataGridViewButtonColumnEx3.ImageSize = new Size(14, 14);
            this.dataGridViewButtonColumnEx3.Name = "dataGridViewButtonColumnEx3";
            this.dataGridViewButtonColumnEx3.Resizable = DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx3.Width = 65;
            // 
            // dataGridViewButtonColumnEx4
            // 
            this.dataGridViewButtonColumnEx4.ButtonBackColor = Color.White;
            this.dataGridViewButtonColumnEx4.ButtonBorderColor = Color.Empty;
            this.dataGridViewButtonColumnEx4.ButtonFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridViewButtonColumnEx4.ButtonForeColor = Color.Black;
            this.dataGridViewButtonColumnEx4.ButtonImage = Properties.Resources.icon_copy;
            this.dataGridViewButtonColumnEx4.ButtonSize = new Size(65, 30);
            this.dataGridViewButtonColumnEx4.ButtonText = "复制";
            this.dataGridViewButtonColumnEx4.Cursor = Cursors.Hand;
            this.dataGridViewButtonColumnEx4.Frozen = true;
            this.dataGridViewButtonColumnEx4.HeaderText = "";
            this.dataGridViewButtonColumnEx4.ImageSize = new Size(14, 14);
            this.dataGridViewButtonColumnEx4.Name = "dataGridViewButtonColumnEx4";
            this.dataGridViewButtonColumnEx4.Resizable = DataGridViewTriState.False;
            this.dataGridViewButtonColumnEx4.Width = 65;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "Column1";
            this.dataGridViewImageColumn1.Image = Properties.Resources.icon_switch_close;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // UcCheckinPointList
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = Color.Black;
            this.Margin = new Padding(0);
            this.Name = "UcCheckinPointList";
            this.Size = new Size(880, 580);
            this.Load += new EventHandler(this.UcCheckinPointList_Load);
            this.Click += new EventHandler(this.space_Click);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelTop.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelSelectStatus.ResumeLayout(false);
            this.panelSelectStatus.PerformLayout();
            this.panelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckinPointList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
