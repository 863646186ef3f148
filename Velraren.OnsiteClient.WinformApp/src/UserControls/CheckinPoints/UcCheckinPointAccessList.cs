/*
 * Lists access-type check-in points one page at a time in a grid and routes each row action to
 * another view or to the presenter. The presenter is built with this control as its view; it calls
 * DoBindData and ShowCheckinPointTypeCountStatistics to push data back in. Row handlers read the
 * CheckinPoint stored in each row's Tag, so every action depends on DoBindData having tagged the
 * row. After create, edit, copy or restore, the list is diff-refreshed. After a delete or archive,
 * it is fully reinitialised. Clerks lose the management buttons, columns and search box, and
 * cannot open a point's detail view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Velraren.OnsiteClient.Views.EventArgs;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    public partial class UcCheckinPointAccessList : UcCheckinPointListView, IMenuLinkView
    {
        #region Properties
        /// <summary>
        /// Created once in the constructor with this control as its view, and used by every query,
        /// refresh, delete, export and offline toggle below.
        /// </summary>
        private readonly CheckinPointListPersenter _persenter;

        /// <summary>
        /// Reads always return false, and any write forces the base value to false, so this list
        /// never works in archived mode.
        /// </summary>
        public override bool IsFiled
        {
            get { return false; }
            set
            {
                base.IsFiled = false;
            }
        }

        /// <summary>
        /// Reads here always return "Access". Writes, such as the one from the filter labels, are
        /// only forwarded to the base property.
        /// </summary>
        public override string CheckinPointType
        {
            get { return "Access"; }
            set
            {
                base.CheckinPointType= value;
            }
        }

        /// <summary>
        /// Built in the constructor and registered as the base PageControl, but only placed into
        /// the layout when the control loads.
        /// </summary>
        private readonly UcPageMove _ucPageMove;
        /// <summary>
        /// Holds at most one account popup at a time; a new popup or a click on empty space
        /// disposes the previous one.
        /// </summary>
        private UcBarcode _ucBarcode;
        /// <summary>
        /// Replaced wholesale on every statistics push; a null list from the presenter leaves it
        /// empty.
        /// </summary>
        private readonly System.Collections.Generic.List<CheckinPointTypeCountStatistics> _countStatistics = new System.Collections.Generic.List<CheckinPointTypeCountStatistics>();

        #endregion

        #region Constructions

        public UcCheckinPointAccessList()
        {
            InitializeComponent();
            #region Mvp

            // Must run before the page control is wired, because both the page control and Load
            // rely on the presenter being ready.
            _persenter = new CheckinPointListPersenter(this);

            #endregion

            #region ucPageMove

            // The pager is pointed back at this view, so page moves go through the base list view.
            _ucPageMove = new UcPageMove
            {
                CurrentView = this
            };
            PageControl = _ucPageMove;

            #endregion

            #region Init controls

            // The header check-all toggle has no cell event of its own, so it gets its own handler
            // to recount the selection.
            colSelect.CheckAllStateChanged += ColSelect_CheckAllStateChanged;

            // For clerks, the create, export, delete, refresh, archive and account-sharing entries
            // and the edit and copy columns are hidden, leaving only scanning and account viewing.
            if (ClientRuntimes.IsClerk())
            {
                btnCreateCheckinPoint.Visible = false;
                btnExport.Visible = false;
                btnBatchDelete.Visible = false;
                btnRefresh.Visible = false;
                lblFiled.Visible = false;
                lblCheckinPointClerk.Visible = false;
                colEdit.Visible = false;
                colCopy.Visible = false;
                ucSearchInput.Visible = false;
            }

            #endregion
        }

        #endregion

        #region Overrided Methods

        /// <summary>
        /// ORs one extended window style bit into the parameters the base class supplies, before
        /// the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Walks up the parent chain while the colour is empty or transparent and returns the first
        /// real colour. A top-level control with no colour returns its own empty or transparent
        /// value.
        /// </summary>
        private System.Drawing.Color GetRealBackColor(Control c)
        {
            if (c.BackColor.IsEmpty || c.BackColor == System.Drawing.Color.Transparent)
            {
                if (c.Parent != null)
                {
                    return GetRealBackColor(c.Parent);
                }
            }
            return c.BackColor;
        }
		/// <summary>
		/// Keeps a copy of the per-type counts and shows the archived count. The label update goes
		/// through SafeRunMethod, since the presenter may call this off the UI thread.
		/// </summary>
		public override void ShowCheckinPointTypeCountStatistics(System.Collections.Generic.List<CheckinPointTypeCountStatistics> statistics,int filedCount)
        {
            // Null counts are treated as an empty list, so Clear and AddRange below never see
            // null.
            statistics = statistics ?? new System.Collections.Generic.List<CheckinPointTypeCountStatistics>();
            _countStatistics.Clear();
            _countStatistics.AddRange(statistics);
            var accessCount = statistics.Sum(t =>t.Count);
            this.SafeRunMethod(() =>
            {
                lblFiled.Text = $"归档 {filedCount}";
            });
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Order matters here: the pager is refreshed and added to the fourth layout row, texts and
        /// headers are localised, and only then does InitView trigger the first query.
        /// </summary>
        private void UcCheckinPointList_Load(object sender, EventArgs e)
        {
            _ucPageMove.RefreshPageMove();
            _ucPageMove.Anchor = AnchorStyles.None;
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 3);

            #region 控件初始化

            ucSearchInput.TipText = ResourceVisitor.GetString("ReportView_Visitor_Tips_SearchAccess", "请输入门禁名称");
            btnCreateCheckinPoint.Title = ResourceVisitor.GetString("System_Btn_Create", "创建");
            btnBatchDelete.Title = ResourceVisitor.GetString("System_Btn_Delete", "删除");
            btnExport.Title = ResourceVisitor.GetString("System_Btn_Export", "导出");
            btnRefresh.Title = ResourceVisitor.GetString("System_Btn_Refresh", "刷新");

            // Indexes 1 to 3 are colName, colShow and colOperation, by the column order set in
            // InitializeComponent.
            dgvCheckinPointList.Columns[1].HeaderText = ResourceVisitor.GetString("Dgv_Cloumn_AccessCheckinPointName", "门禁点名称");
            dgvCheckinPointList.Columns[2].HeaderText = ResourceVisitor.GetString("AccessControlListView__Header_Account", "门禁点账号");
            dgvCheckinPointList.Columns[3].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Action", "操作");

            #endregion

            _persenter.InitView();
        }

        /// <summary>
        /// Rebuilds the current page from a PaginatedItemsBody. Any other object, or null, yields
        /// zero total and an empty grid.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            dgvCheckinPointList.Rows.Clear();
            var dtoList = entites as PaginatedItemsBody<CheckinPoint>;
            // Total feeds the pager, so the pager is refreshed right after it is set.
            Total = dtoList?.TotalCount ?? 0;
            _ucPageMove.RefreshPageMove();

            // A missing list becomes empty, so the loop simply adds no rows.
            var checkinPoints = dtoList?.List ?? new System.Collections.Generic.List<CheckinPoint>();

            colOperation.ButtonText = ResourceVisitor.GetString("AccessControlListView_Btn_Access", "立即入场");
            colEdit.ButtonText = ResourceVisitor.GetString("CheckinPointListView_Btn_Edit", "编辑");
            colCopy.ButtonText = ResourceVisitor.GetString("CheckinPointListView_Btn_Copy", "复制");

            foreach (var checkinPoint in checkinPoints)
            {
                // When all pages are selected, every new row starts checked. Otherwise it starts
                // unchecked.
                var isSelected = IsSelectedAllPage;
                // Values fill the columns in order: check state into colSelect, the name into
                // colName, and a third value into colShow, whose text is set below.
                dgvCheckinPointList.Rows.Add(isSelected, checkinPoint.Name, checkinPoint.Type.GetFormattedCheckinPointTypeName());
                var dataGridViewRow = dgvCheckinPointList.Rows[dgvCheckinPointList.Rows.Count - 1];
                using (var bcCell = dataGridViewRow.Cells[colShow.Index] as DataGridViewButtonCellEx)
                {
                    if (bcCell != null)
                    {
                        // Accounts shorter than five characters show only the mask. For example, a
                        // made-up "abcdefg" (length 7) becomes "abc" + "***" + "fg" = "abc***fg".
                        var show = "***";
                        if (checkinPoint.Account.Length >= 5)
                        {
                            show = checkinPoint.Account.Substring(0, 3) + show + checkinPoint.Account.Substring(checkinPoint.Account.Length - 2, 2);
                        }
                        bcCell.Text = show;
                    }
                }

                using (var switchOfflineCheckinCell = dataGridViewRow.Cells[colSwitchOfflineCheckin.Index] as DataGridViewButtonCellEx)
                {
                    if (switchOfflineCheckinCell != null)
                    {
                        // New cells keep the column's default closed-switch image. Only points
                        // with offline check-in on get the open image.
                        if (checkinPoint.UseOffLineCheckIn)
                        {
                            switchOfflineCheckinCell.Image = Resources.icon_switch_open;
                        }
                    }
                }
                // Every row action later reads the CheckinPoint back from this Tag.
                dataGridViewRow.Tag = checkinPoint;
            }

            // On the first page without select-all, no rows are checked, so the status line shows
            // zero selected.
            if (dtoList?.PageNo == 1 && !IsSelectedAllPage)
            {
                RefreshSelectStatusInfo(0);
            }
        }

        #region Filter Method

        /// <summary>
        /// Runs only when a filter label becomes selected. Its Tag, or an empty string when the Tag
        /// is null, becomes the type filter before querying.
        /// </summary>
        private async void LblAll_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            if (e.Selected)
            {
                CheckinPointType = ((Control)sender).Tag?.ToString() ?? "";
                await _persenter.QueryAsync();
            }
        }

        private void LblSearch_Click(object sender, EventArgs e)
        {
            ucSearchInput.Visible = true;
            ucSearchInput.Focus();
        }

        /// <summary>
        /// The search text is stored on the base view before querying, so the presenter reads it
        /// from there.
        /// </summary>
        private async void UcSearchInput_Search(object sender, SearchEventArgs e)
        {
            SearchQuery = e.SearchText;
            await _persenter.QueryAsync();
        }

        private void LblScreen_Click(object sender, EventArgs e)
        {
            using var frmScreen = new FrmScreen();
            frmScreen.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Mirrors the header state into IsSelectedAllPage and then reuses the cell handler.
        /// </summary>
        private void ColSelect_CheckAllStateChanged(object sender, EventArgs e)
        {
            IsSelectedAllPage = colSelect.IsAllChecked;
            // Row 0 is passed only to get past the RowIndex check. The handler recounts every row
            // anyway, and an empty grid counts zero.
            dgvCheckinPointList_CellValueChanged(dgvCheckinPointList, new DataGridViewCellEventArgs(colSelect.Index, 0));
        }

        /// <summary>
        /// Counts checked rows on the current page only. Each select cell must hold a bool, which
        /// DoBindData always writes.
        /// </summary>
        private void dgvCheckinPointList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == colSelect.Index)
            {
                var selectedCount = 0;
                for (var i = 0; i < dgvCheckinPointList.Rows.Count; i++)
                {
                    var selected = (bool)dgvCheckinPointList[e.ColumnIndex, i].Value;
                    selectedCount += selected ? 1 : 0;
                }
                RefreshSelectStatusInfo(selectedCount);
            }
        }

        /// <summary>
        /// Shows the total and the selected count. With nothing selected, the text is greyed with
        /// the same colour the label starts with.
        /// </summary>
        private void RefreshSelectStatusInfo(int selectedCount)
        {
            lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), TotalCount, selectedCount);
            lblSelectStatus.ForeColor = selectedCount > 0 ? System.Drawing.Color.Black : System.Drawing.Color.FromArgb(206, 207, 211);
        }

        /// <summary>
        /// An empty id opens the create view for a new access point. A successful save triggers the
        /// diff refresh.
        /// </summary>
        private void BtnCreateCheckinPoint_Click(object sender, EventArgs e)
        {
            var ucUpdate = new UcCreateCheckinPoint("", CheckinPointType);
            ucUpdate.SaveSuccessed += UcUpdate_SaveSuccessed;
            MainContainer.ShowView(ucUpdate);
        }

        /// <summary>
        /// Shared by create, edit, copy and the detail view's update event. It diff-refreshes under
        /// a loading layer, and any refresh exception ends here instead of escaping the async void
        /// handler.
        /// </summary>
        private async void UcUpdate_SaveSuccessed(object sender, AddOrUpdateSuccessedEventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."), ParentForm))
            {
                try
                {
                    //不论什么状态点 都需要做差异比较
                    await _persenter.DiffRefreshAsync();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Only clicks on a row's name open the detail view. Clerks are ignored, and the view needs
        /// an external network.
        /// </summary>
        private void DgvCheckinPointList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colName.Index && e.RowIndex >= 0)
            {
                if (ClientRuntimes.IsClerk())
                {
                    return;
                }
                if (!NetworkStatusMonitor.HasExtranet)
                {
                    MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    return;
                }
                if (dgvCheckinPointList.Rows[e.RowIndex].Tag is CheckinPoint checkinPoint)
                {
                    var ucView = new UcViewCheckinPoint(checkinPoint);
                    MainContainer.ShowView(ucView);
                    // Update reuses the diff refresh. Delete and archive both take the full
                    // reinitialise path, since the row must leave the list.
                    ucView.CheckinPointUpdated += UcUpdate_SaveSuccessed;
                    ucView.CheckinPointDeleted += UcView_CheckinPointDeleted;
                    ucView.CheckinPointArchived += UcView_CheckinPointDeleted;
                }
            }
        }

        /// <summary>
        /// Reinitialises the list through the presenter while a loading layer covers the parent
        /// form.
        /// </summary>
        private void UcView_CheckinPointDeleted(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."), ParentForm))
            {
                _persenter.InitView();
            }
        }

        /// <summary>
        /// Dispatches by column index for any data row; the header row (-1) is ignored. Every
        /// branch uses the CheckinPoint from the row's Tag.
        /// </summary>
        private async void DgvCheckinPointList_CellButtonClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var row = dgvCheckinPointList.Rows[e.RowIndex];
                var checkinPoint = row.Tag as CheckinPoint;
                if (e.ColumnIndex == colOperation.Index)
                {
                    // The chosen point id is written to settings before the scan view opens, and
                    // the settings are saved after it is shown.
                    ClientRuntimes.Settings.SelectedCheckPointId = checkinPoint.Id;
                    var ucScan = new UcScanView(checkinPoint);
                    MainContainer.ShowView(ucScan);
                    ClientRuntimes.SaveCurrentSettings();
                }
                else if (e.ColumnIndex == colEdit.Index)
                {
                    if (!NetworkStatusMonitor.HasExtranet)
                    {
                        MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Edit loads the existing point by id. Copy (below) passes the same id to the
                    // create view as its source.
                    var ucUpdate = new UcUpdateCheckinPoint(checkinPoint.Id, CheckinPointType);
                    ucUpdate.SaveSuccessed += UcUpdate_SaveSuccessed;
                    MainContainer.ShowView(ucUpdate);
                }
                else if (e.ColumnIndex == colCopy.Index)
                {
                    if (!NetworkStatusMonitor.HasExtranet)
                    {
                        MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                        return;
                    }
                    var ucUpdate = new UcCreateCheckinPoint(checkinPoint.Id, CheckinPointType);
                    ucUpdate.SaveSuccessed += UcUpdate_SaveSuccessed;
                    MainContainer.ShowView(ucUpdate);
                }

                else if (e.ColumnIndex == colShow.Index)
                {
                    // Only one popup is kept: a live previous popup is disposed before the new one
                    // is made.
                    if (_ucBarcode != null && !_ucBarcode.IsDisposed)
                    {
                        _ucBarcode.Dispose();
                    }

                    _ucBarcode = new UcBarcode(checkinPoint);
                    // The cursor is taken relative to the main table. That table is docked to fill
                    // this control at (0,0), so the same point works once the popup is added to
                    // this control.
                    var currentCursorPoint = tableLayoutPanelMain.PointToClient(MousePosition);
                    var currentPosition = new System.Drawing.Point(currentCursorPoint.X, currentCursorPoint.Y);
                    // Flips the popup to the left of the cursor when it would overflow. For
                    // example, with width 880, cursor X 800 and popup width 200, 1000 > 880, so X
                    // becomes 600. The same check below flips it upward.
                    if (currentPosition.X + _ucBarcode.Width > tableLayoutPanelMain.Width)
                    {
                        currentPosition.X -= _ucBarcode.Width;
                    }

                    if (currentPosition.Y + _ucBarcode.Height > tableLayoutPanelMain.Height)
                    {
                        currentPosition.Y -= _ucBarcode.Height;
                    }

                    _ucBarcode.Location = currentPosition;
                    // Added above the table and brought to front so it floats over the grid.
                    // space_Click removes it on clicks on empty areas.
                    Controls.Add(_ucBarcode);
                    _ucBarcode.BringToFront();
                }
                else if (e.ColumnIndex == colSwitchOfflineCheckin.Index)
                {
                    using (var cell = row.Cells[colSwitchOfflineCheckin.Index] as DataGridViewButtonCellEx)
                    {
                        if (cell != null)
                        {
                            //弹出框二次确认
                            var confirmTitle = checkinPoint.UseOffLineCheckIn ? "确定关闭离线扫码签到吗？" : "确定开启离线扫码签到吗？";
                            var layerName = checkinPoint.UseOffLineCheckIn ? "关闭中..." : "开启中...";
                            // Nothing changes unless the user confirms. The title and loading text
                            // depend on the current state.
                            if (MessageBoxEx.ShowQuestion(confirmTitle, "", "确定") == DialogResult.OK)
                            {
                                using (new LoadingLayer(layerName,ParentForm))
                                {
                                    // The target value is computed once, so the entity and the
                                    // image are updated to exactly what the presenter accepted.
                                    var changeValue = !checkinPoint.UseOffLineCheckIn;
                                    // The local entity and the switch image change only when the
                                    // presenter reports success. On false, the row keeps its old
                                    // state.
                                    if (await _persenter.SetOfflineCheckIn(checkinPoint.Id, changeValue))
                                    {
                                        checkinPoint.UseOffLineCheckIn = changeValue;
                                        cell.Image = changeValue ? Resources.icon_switch_open : Resources.icon_switch_close;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a full refresh and moves back to the first page only when the presenter reports
        /// success.
        /// </summary>
        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."), ParentForm))
            {
                if (await _persenter.FullRefreshAsync())
                {
                    PageMoveToFirst();
                }
            }
        }

        /// <summary>
        /// Collects checked rows from the current page only, even when select-all is on, and asks
        /// for confirmation with that count.
        /// </summary>
        private async void BtnBatchDelete_Click(object sender, EventArgs e)
        {
            var selectList = new System.Collections.Generic.List<CheckinPoint>();
            var rowCount = dgvCheckinPointList.Rows.Count;
            for (var i = 0; i < rowCount; i++)
            {
                // Cells[0] is colSelect, and its value is always a bool written by DoBindData.
                if ((bool)dgvCheckinPointList.Rows[i].Cells[0].Value)
                {
                    selectList.Add(dgvCheckinPointList.Rows[i].Tag as CheckinPoint);
                }
            }

            if (selectList.Count <= 0)
            {
                ShowWarning(ResourceVisitor.GetString("AccessControlListView_Tips_Delete_UnSelected", "请先选中要删除的签到点"), "警告");
            }
            else
            {
                // The prompt text comes from a resource string formatted with the number of
                // selected points.
                if (MessageBoxEx.ShowQuestion(string.Format(ResourceVisitor.GetString("AccessControlListView_Tips_Delete", ""), selectList.Count), "", ResourceVisitor.GetString("System_Btn_Confirm", "确定删除")) == DialogResult.OK)
                {
                    using (var layer = new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Deleting", "正在删除门禁..."), ParentForm))
                    {
                        if (await _persenter.BatchDeleteAsync(selectList))
                        {
                            layer.ShowMessage(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."));
                            // After a successful delete, the layer switches to the refresh message
                            // and the list is reinitialised while the layer is still shown.
                            _persenter.InitView();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a target path; cancelling the dialog does nothing. Otherwise the presenter
        /// exports to the chosen file.
        /// </summary>
        private async void BtnExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                await _persenter.ExportAsync(saveFileDialog.FileName);
                new LoadingLayer(ResourceVisitor.GetString("System_Tips_Exporting", "导出中..."), this, "ExportCheckinPointStateChanged");
            }
        }

        /// <summary>
        /// Shows a hand cursor over the action columns, and colours the name cell like a link while
        /// hovered.
        /// </summary>
        private void DgvCheckinPointList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == colSwitchOfflineCheckin.Index || e.ColumnIndex == colName.Index || e.ColumnIndex == colOperation.Index || e.ColumnIndex == colEdit.Index || e.ColumnIndex == colCopy.Index || e.ColumnIndex == colShow.Index)
                {
                    Cursor = Cursors.Hand;
                    if (e.ColumnIndex == colName.Index)
                    {
                        dgvCheckinPointList.Rows[e.RowIndex].Cells[colName.Index].Style.ForeColor = System.Drawing.Color.FromArgb(75, 101, 175);
                        dgvCheckinPointList.Rows[e.RowIndex].Cells[colName.Index].Style.SelectionForeColor = System.Drawing.Color.FromArgb(75, 101, 175);
                    }
                }
            }
        }

        /// <summary>
        /// Cells[1] is colName. Leaving any cell restores the grid's default colours for that row's
        /// name and resets the cursor.
        /// </summary>
        private void DgvCheckinPointList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dgvCheckinPointList.Rows[e.RowIndex].Cells[1].Style.ForeColor = dgvCheckinPointList.DefaultCellStyle.ForeColor;
                dgvCheckinPointList.Rows[e.RowIndex].Cells[1].Style.SelectionForeColor = dgvCheckinPointList.DefaultCellStyle.SelectionForeColor;
                Cursor = Cursors.Default;
            }
        }

        private void LblFiled_Click(object sender, EventArgs e)
        {
            var ucList = new UcArchivedCheckinPointList();
            MainContainer.ShowView(ucList);
            ucList.CheckinPointRestored += UcList_CheckinPointRestored;
        }

        /// <summary>
        /// Runs the diff refresh on a BackgroundWorker thread and blocks that worker with Wait, so
        /// the UI thread stays free while it runs.
        /// </summary>
        private void UcList_CheckinPointRestored(object sender, EventArgs e)
        {
            var backgroundWorker = new System.ComponentModel.BackgroundWorker();
            backgroundWorker.DoWork += (s, arg) =>
            {
                _persenter.DiffRefreshAsync().Wait();
            };
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Opens the account-sharing group view, but only with an external network connection.
        /// </summary>
        private void lblCheckinPointClerk_Click(object sender, EventArgs e)
        {
            if (!NetworkStatusMonitor.HasExtranet)
            {
                MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }
            var ucGroup = new CheckinPointGroup();
            MainContainer.ShowView(ucGroup);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts moving to the first page and returns before the query has finished.
        /// </summary>
        public void RefreshView()
        {
            _persenter.MoveToFirstAsync().ConfigureAwait(false);
        }
        #endregion

        /// <summary>
        /// Wired to clicks on this control, the main table, the button panel and the grid, so
        /// clicking elsewhere closes the account popup.
        /// </summary>
        private void space_Click(object sender, EventArgs e)
        {
            if (_ucBarcode != null && !_ucBarcode.IsDisposed)
            {
                _ucBarcode.Dispose();
            }
        }
    }
}
