/*
 * Shows the badge-print check-in points as a paged grid and hands every action to
 * CheckinPointListPersenter, whose results come back through DoBindData and
 * ShowCheckinPointTypeCountStatistics. The constructor builds the presenter and the page control;
 * Load places the pager, sets localized texts and then calls InitView, so the first query runs
 * only after the grid and pager exist. Each row's Tag holds its CheckinPoint, and the click,
 * selection and delete handlers read the entity back from there. Create, edit, copy and view
 * screens open through MainContainer, and their save or delete events lead back here to refresh
 * the list.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    public partial class UcCheckinPointBadgePrintList : UcCheckinPointListView, IMenuLinkView
    {
        /// <summary>
        /// Built once in the constructor with this control as its view; every query, refresh,
        /// delete, export and offline switch goes through it.
        /// </summary>
        private readonly CheckinPointListPersenter _persenter;
        /// <summary>
        /// Pager bound to this view; it is created in the constructor but only placed into the
        /// layout during Load.
        /// </summary>
        private readonly UcPageMove _ucPageMove;
        /// <summary>
        /// The account popup opened from the account column, if any; it is disposed before a new
        /// one is made and on clicks on blank areas, so at most one is shown at a time.
        /// </summary>
        private UcBarcode _ucBarcode;
        /// <summary>
        /// Replaced wholesale by each call to ShowCheckinPointTypeCountStatistics.
        /// </summary>
        private readonly List<CheckinPointTypeCountStatistics> _countStatistics = new List<CheckinPointTypeCountStatistics>();

        public UcCheckinPointBadgePrintList()
        {
            InitializeComponent();
            _persenter = new CheckinPointListPersenter(this);
            _ucPageMove = new UcPageMove
            {
                CurrentView = this
            };
            PageControl = _ucPageMove;
            this.colSelect.CheckAllStateChanged += ColSelect_CheckAllStateChanged;
            // Clerk sessions get a read-only list: the create, export, delete, refresh, archive
            // and account-sharing controls, the edit and copy columns and the search box are all
            // hidden.
            if (ClientRuntimes.IsClerk())
            {
                this.btnCreateCheckinPoint.Visible =
                    this.btnExport.Visible =
                        this.btnBatchDelete.Visible =
                            this.btnRefresh.Visible =
                            this.lblFiled.Visible =
                                this.lblCheckinPointClerk.Visible =
                            false;
                this.colEdit.Visible = this.colCopy.Visible = false;
                ucSearchInput.Visible = false;
            }
        }

        /// <summary>
        /// Always false whatever is assigned, so this list never shows archived points.
        /// </summary>
        public override bool IsFiled { get => false; set => base.IsFiled = false; }

        /// <summary>
        /// The getter always returns "BadgePrint", so values assigned here reach only the base and
        /// do not change what this property reports.
        /// </summary>
        public override string CheckinPointType { get => "BadgePrint"; set => base.CheckinPointType = value; }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Adds the Win32 WS_EX_COMPOSITED style, which paints the window and its children
                // together with double buffering to cut flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private Color GetRealBackColor(Control c)
        {
            // Walks up the parent chain while the color is empty or transparent; the topmost
            // control's own color is returned even if it is transparent.
            if ((c.BackColor.IsEmpty || c.BackColor == Color.Transparent) && c.Parent != null)
            {
                return GetRealBackColor(c.Parent);
            }
            return c.BackColor;
        }

        /// <summary>
        /// A null list is treated as empty, so the stored statistics are cleared rather than kept.
        /// </summary>
        public override void ShowCheckinPointTypeCountStatistics(List<CheckinPointTypeCountStatistics> statistics, int filedCount)
        {
            statistics = statistics ?? new List<CheckinPointTypeCountStatistics>();
            _countStatistics.Clear();
            _countStatistics.AddRange(statistics);
            // The label update goes through SafeRunMethod because the presenter may call this off
            // the UI thread.
            this.SafeRunMethod(() =>
            {
                this.lblFiled.Text = $"归档 {filedCount}";
            });
        }

        private void UcCheckinPointList_Load(object sender, EventArgs e)
        {
            // The pager is refreshed before it is added to row 3 of the layout, the fixed 74-pixel
            // row under the grid.
            _ucPageMove.RefreshPageMove();
            _ucPageMove.Anchor = AnchorStyles.None;
            this.tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 3);
            ucSearchInput.TipText = ResourceVisitor.GetString("ReportView_Visitor_Tips_SearchCheckin", "请输入签到点名称");
            btnCreateCheckinPoint.Title = ResourceVisitor.GetString("System_Btn_Create", "创建");
            btnBatchDelete.Title = ResourceVisitor.GetString("System_Btn_Delete", "删除");
            btnExport.Title = ResourceVisitor.GetString("System_Btn_Export", "导出");
            btnRefresh.Title = ResourceVisitor.GetString("System_Btn_Refresh", "刷新");
            // Columns are reached by position, so this relies on the designer order: select, name,
            // account, operation.
            dgvCheckinPointList.Columns[1].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Name", "签到点名称");
            dgvCheckinPointList.Columns[2].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Account", "签到点账号");
            dgvCheckinPointList.Columns[3].HeaderText = ResourceVisitor.GetString("CheckinPointListView_Header_Action", "操作");
            // Runs last so the first bound page already sees the localized texts and the placed
            // pager.
            _persenter.InitView();
        }

        protected override void DoBindData(object entites)
        {
            // Rows from the previous page are dropped first; the grid only ever holds the current
            // page.
            dgvCheckinPointList.Rows.Clear();
            var indata = entites as PaginatedItemsBody<CheckinPoint>;
            // A null payload gives a total of zero and an empty row list, so the grid ends up
            // empty rather than failing.
            this.Total = indata?.TotalCount ?? 0;
            _ucPageMove.RefreshPageMove();
            var datas = (indata?.List ?? new List<CheckinPoint>());
            // Button texts are set on the columns before rows are added, so every new button cell
            // picks them up.
            colOperation.ButtonText = ResourceVisitor.GetString("CheckinPointListView_Btn_PrintBadge", "立即制证");
            colEdit.ButtonText = ResourceVisitor.GetString("CheckinPointListView_Btn_Edit", "编辑");
            colCopy.ButtonText = ResourceVisitor.GetString("CheckinPointListView_Btn_Copy", "复制");
            

            foreach (var item in datas)
            {
                // When select-all-pages is on, each new row starts checked, so paging keeps the
                // selection visible.
                var isSelected = IsSelectedAllPage;
                // The three values fill the select, name and account columns in that order; the
                // account cell's text is replaced just below with the masked account.
                this.dgvCheckinPointList.Rows.Add(
                    isSelected,
                    item.Name,
                    item.Type.GetFormattedCheckinPointTypeName());
             
                var row = dgvCheckinPointList.Rows[dgvCheckinPointList.Rows.Count - 1];

                if (row.Cells[colShow.Index] is DataGridViewButtonCellEx btn)
                {
                    var maskedAccount = "***";
                    // Accounts of five or more characters keep their first three and last two
                    // characters around the stars, so "abcdefg" shows as "abc***fg"; shorter
                    // accounts show only "***".
                    if (item.Account.Length >= 5)
                    {
                        maskedAccount = item.Account.Substring(0, 3) + maskedAccount + item.Account.Substring(item.Account.Length - 2, 2);
                    }
                    btn.Text = maskedAccount;
                }

                if (row.Cells[colSwitchOfflineCheckin.Index] is DataGridViewButtonCellEx btn2)
                {
                    // Only the "on" image is set here; other rows keep the column's default
                    // closed-switch image.
                    if (item.UseOffLineCheckIn)
                    {
                        btn2.Image = Resources.icon_switch_open;
                    }
                }
                // The handlers below read the entity back from Tag, so every row must get it.
                row.Tag = item;
            }
            // The selection count is reset only on the first page and when not selecting all
            // pages; other pages keep the status text from earlier.
            if (indata?.PageNo == 1 && !IsSelectedAllPage) 
            {
                RefreshSelectStatusInfo(0);
            }
        }

        private async void LblAll_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            if (e.Selected)
            {
                // Reads the filter from the sender's Tag, empty if there is none, then queries
                // again.
                CheckinPointType = ((Control)sender).Tag?.ToString() ?? "";
                await this._persenter.QueryAsync();
            }
        }

        private void LblSearch_Click(object sender, EventArgs e)
        {
            ucSearchInput.Visible = true;
            ucSearchInput.Focus();
        }

        private async void UcSearchInput_Search(object sender, SearchEventArgs e)
        {
            // The search text is stored on the view before the query, so the presenter reads it
            // from there.
            SearchQuery = e.SearchText;
            await this._persenter.QueryAsync();
        }

        private void LblScreen_Click(object sender, EventArgs e)
        {
            using (FrmScreen screen = new FrmScreen())
            {
                screen.ShowDialog();
            }
        }

        private void ColSelect_CheckAllStateChanged(object sender, EventArgs e)
        {
            // After the header checkbox changes, the handler below is called for row 0 of the
            // select column so the count is rebuilt; with no rows the loop runs zero times and the
            // count is 0.
            this.IsSelectedAllPage = this.colSelect.IsAllChecked;
            dgvCheckinPointList_CellValueChanged(this.dgvCheckinPointList, new DataGridViewCellEventArgs(colSelect.Index, 0));
        }

        private void dgvCheckinPointList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 ) 
            {
                if (e.ColumnIndex == this.colSelect.Index )
                {
                    int selectedCount = 0;
                    // Counts the checked rows of the current page only, even when select-all-pages
                    // is on.
                    for (int i = 0; i < dgvCheckinPointList.Rows.Count; i++)
                    {
                        var selected = (bool)dgvCheckinPointList[e.ColumnIndex, i].Value;
                        selectedCount += selected ? 1 : 0;
                    }
                    RefreshSelectStatusInfo(selectedCount);
                }
            }
        }

        private void RefreshSelectStatusInfo(int selectedCount) 
        {
            // Shows the total and the selected count, for example "共25个，已选3"; the text turns black
            // only when at least one row is selected.
            this.lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), this.TotalCount, selectedCount);
            this.lblSelectStatus.ForeColor = selectedCount > 0 ? Color.Black : Color.FromArgb(206, 207, 211);
        }

        private void BtnCreateCheckinPoint_Click(object sender, EventArgs e)
        {
            // An empty id opens a blank create form for the "BadgePrint" type.
            var ucUpdate = new UcCreateCheckinPoint("", "BadgePrint");
            ucUpdate.SaveSuccessed += UcUpdate_SaveSuccessed;
            this.MainContainer.ShowView(ucUpdate);
        }

        /// <summary>
        /// 编辑成功事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UcUpdate_SaveSuccessed(object sender, AddOrUpdateSuccessedEventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."), ParentForm))
            {
                try
                {
                    // Any exception from the refresh is caught and ignored here, so the loading
                    // layer is still disposed.
                    await _persenter.DiffRefreshAsync();
                }
                catch (Exception)
                {
                }
            }
        }

        private void DgvCheckinPointList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on a name cell of a data row open the detail view; header clicks have a
            // row index of -1.
            if (e.ColumnIndex == colName.Index && e.RowIndex >= 0)
            {
                if (ClientRuntimes.IsClerk()) return;
                if (!NetworkStatusMonitor.HasExtranet)
                {
                    MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var checkinPoint = dgvCheckinPointList.Rows[e.RowIndex].Tag as CheckinPoint;
                if (checkinPoint != null)
                {
                    var ucView = new UcViewCheckinPoint(checkinPoint);
                    this.MainContainer.ShowView(ucView);
                    // The handlers are attached after the view is shown; archive and delete share
                    // one handler because both call for a full reload.
                    ucView.CheckinPointUpdated += UcUpdate_SaveSuccessed;
                    ucView.CheckinPointDeleted += UcView_CheckinPointDeleted;
                    ucView.CheckinPointArchived += UcView_CheckinPointDeleted;
                }
            }
        }

        /// <summary>
        /// Reloads the list from the start through InitView under a loading layer.
        /// </summary>
        private void UcView_CheckinPointDeleted(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."), base.ParentForm))
            {
                this._persenter.InitView();
            }
        }

        /// <summary>
        /// 表格单元格按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DgvCheckinPointList_CellButtonClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each column check below is separate; one click matches at most one column, since
            // column indexes differ.
            if (e.RowIndex >= 0)
            {
                var row = dgvCheckinPointList.Rows[e.RowIndex];
                var checkinPoint = row.Tag as CheckinPoint;

                if (e.ColumnIndex == colOperation.Index)
                {
                    // The chosen point's id is stored in settings, the scan view for that point is
                    // shown, and the settings are then saved.
                    ClientRuntimes.Settings.SelectedCheckPointId = checkinPoint.Id;
                    var ucPreviewBadgePrint = new UcScanView(checkinPoint);
                    MainContainer.ShowView(ucPreviewBadgePrint);
                    ClientRuntimes.SaveCurrentSettings();
                }

                if (e.ColumnIndex == colEdit.Index)
                {
                    if (!NetworkStatusMonitor.HasExtranet)
                    {
                        MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Edit opens the update form with the row's id, while copy opens the create
                    // form seeded with that id; both lead back to a diff refresh on save.
                    var ucUpdate = new UcUpdateCheckinPoint(checkinPoint.Id, "BadgePrint");
                    ucUpdate.SaveSuccessed += UcUpdate_SaveSuccessed;
                    this.MainContainer.ShowView(ucUpdate);
                }
                if (e.ColumnIndex == colCopy.Index)
                {
                    if (!NetworkStatusMonitor.HasExtranet)
                    {
                        MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    var ucUpdate = new UcCreateCheckinPoint(checkinPoint.Id, "BadgePrint");
                    ucUpdate.SaveSuccessed += UcUpdate_SaveSuccessed;
                    this.MainContainer.ShowView(ucUpdate);
                }
                if (e.ColumnIndex == this.colShow.Index)
                {
                    if (_ucBarcode != null && !_ucBarcode.IsDisposed)
                    {
                        _ucBarcode.Dispose();
                    }
                    _ucBarcode = new UcBarcode(checkinPoint);
                    // The popup opens at the mouse, in the main table's coordinates; the table is
                    // docked at (0,0) of this control, so they match the control's own
                    // coordinates.
                    var mouse = tableLayoutPanelMain.PointToClient(Cursor.Position);
                    var location = new Point(mouse.X, mouse.Y);
                    // If the popup would run past the right or bottom edge it is moved left or up
                    // by its own size; with the mouse at X=700, a width of 200 and a table 880
                    // wide, 900 > 880 so X becomes 500.
                    if (location.X + _ucBarcode.Width > this.tableLayoutPanelMain.Width)
                    {
                        location.X -= _ucBarcode.Width;
                    }
                    if (location.Y + _ucBarcode.Height > this.tableLayoutPanelMain.Height)
                    {
                        location.Y -= _ucBarcode.Height;
                    }
                    _ucBarcode.Location = location;
                    // Added to this control, not the grid, so it can float above every panel.
                    this.Controls.Add(_ucBarcode);
                    _ucBarcode.BringToFront();
                }
                // This column is hidden in the designer, so this branch runs only if it is made
                // visible.
                if (e.ColumnIndex == this.colSwitchOfflineCheckin.Index) 
                {
                    if (row.Cells[colSwitchOfflineCheckin.Index] is DataGridViewButtonCellEx cell)
                    {
                        var messageBoxEx = checkinPoint.UseOffLineCheckIn ? "确定关闭离线扫码签到吗？" : "确定开启离线扫码签到吗？";
                        var waitMessage = checkinPoint.UseOffLineCheckIn ? "关闭中..." : "开启中...";
                        if (MessageBoxEx.ShowQuestion(messageBoxEx ?? "", "", "确定") == DialogResult.OK)
                        {
                            using (new LoadingLayer(waitMessage ?? "", base.ParentForm))
                            {
                                var res = false;
                                res = await _persenter.SetOfflineCheckIn(checkinPoint.Id, !checkinPoint.UseOffLineCheckIn);
                                // The flag and the switch image change only when the server call
                                // succeeds; on failure the row stays as it was.
                                if (res)
                                {
                                    checkinPoint.UseOffLineCheckIn = !checkinPoint.UseOffLineCheckIn;
                                    cell.Image = checkinPoint.UseOffLineCheckIn ? Resources.icon_switch_open : Resources.icon_switch_close;
                                }
                            }
                        }
                    }
                }
            }
        }

        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."), ParentForm))
            {
                // The view returns to the first page only after a successful full refresh.
                if (await _persenter.FullRefreshAsync())
                {
                    PageMoveToFirst();
                }
            }
        }

        private async void BtnBatchDelete_Click(object sender, EventArgs e)
        {
            var checkinPoints = new List<CheckinPoint>();

            for (int i = 0; i < dgvCheckinPointList.Rows.Count; i++)
            {
                // Column 0 is the select column; only checked rows of the current page are
                // collected.
                if ((bool)(dgvCheckinPointList.Rows[i].Cells[0].Value))
                {
                    checkinPoints.Add(dgvCheckinPointList.Rows[i].Tag as CheckinPoint);
                }
            }

            if (checkinPoints.Count <= 0)
            {
                ShowWarning(ResourceVisitor.GetString("AccessControlListView_Tips_Delete_UnSelected", "请先选中要删除的签到点"), "警告");
            }
            else
            {
                // The confirmation text is formatted with the number of selected points.
                if (MessageBoxEx.ShowQuestion(
                         string.Format(ResourceVisitor.GetString("AccessControlListView_Tips_Delete", ""), checkinPoints.Count),
                         "",
                         ResourceVisitor.GetString("System_Btn_Confirm", "确定删除")) == DialogResult.OK)
                {
                    using (var loadingLayer = new LoadingLayer(ResourceVisitor.GetString("CheckinPointListView_Tips_Deleting", "正在删除门禁..."), base.ParentForm))
                    {
                        // On success the loading layer's text changes to a refresh message and
                        // InitView reloads the list from the start.
                        if (await this._persenter.BatchDeleteAsync(checkinPoints))
                        {
                            loadingLayer.ShowMessage(ResourceVisitor.GetString("System_Tips_Loading", "正在刷新签到点数据..."));
                            this._persenter.InitView();
                        }
                    }
                }
            }
        }

        private async void BtnExport_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file name comes from the dialog, whose filter only offers .zip files; the
                // second argument is passed as null.
                await this._persenter.ExportAsync(this.saveFileDialog.FileName,null);
                // After the export call, a loading layer is shown on this control under the name
                // "ExportCheckinPointStateChanged".
                var loadingLayer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Exporting", "导出中..."), this, "ExportCheckinPointStateChanged");
            }
        }

        private void DgvCheckinPointList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Interactive columns get a hand cursor; only the name cell also turns blue, in
                // both normal and selected colors, as a link.
                if (e.ColumnIndex == colSwitchOfflineCheckin.Index ||
                    e.ColumnIndex == colName.Index ||
                    e.ColumnIndex == colOperation.Index ||
                    e.ColumnIndex == colEdit.Index ||
                    e.ColumnIndex == colCopy.Index ||
                    e.ColumnIndex == colShow.Index)
                {
                    Cursor = Cursors.Hand;
                    if (e.ColumnIndex == colName.Index)
                    {
                        dgvCheckinPointList.Rows[e.RowIndex].Cells[colName.Index].Style.ForeColor = Color.FromArgb(75, 101, 175);
                        dgvCheckinPointList.Rows[e.RowIndex].Cells[colName.Index].Style.SelectionForeColor = Color.FromArgb(75, 101, 175);
                    }
                }
            }
        }

        private void DgvCheckinPointList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Resets column 1, the name column, to the grid's default colors whatever column
                // was left, and restores the default cursor.
                dgvCheckinPointList.Rows[e.RowIndex].Cells[1].Style.ForeColor = dgvCheckinPointList.DefaultCellStyle.ForeColor;
                dgvCheckinPointList.Rows[e.RowIndex].Cells[1].Style.SelectionForeColor = dgvCheckinPointList.DefaultCellStyle.SelectionForeColor;
                Cursor = Cursors.Default;
            }
        }

        private void LblFiled_Click(object sender, EventArgs e)
        {
            var ucView = new UcArchivedCheckinPointList();
            this.MainContainer.ShowView(ucView);
            // Restoring a point from the archive list triggers a diff refresh of this list.
            ucView.CheckinPointRestored += UcList_CheckinPointRestored;
        }

        private void UcList_CheckinPointRestored(object sender, EventArgs e)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (s, arg) =>
            {
                // The diff refresh runs on a BackgroundWorker thread and is waited on there, so
                // the UI thread is not blocked.
                this._persenter.DiffRefreshAsync().Wait();
            };
            bw.RunWorkerAsync();
        }

        private void lblCheckinPointClerk_Click(object sender, EventArgs e)
        {
            if (!NetworkStatusMonitor.HasExtranet)
            {
                MessageBox.Show("当前网络连接有问题，请检查网络！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Opening the account-sharing group view requires an outside network connection, like
            // the other editing actions.
            var ucView = new CheckinPointGroup();
            this.MainContainer.ShowView(ucView);
        }

        #region IMenuLinkView 成员

        public void RefreshView()
        {
            // Called on menu navigation; it moves to the first page without waiting for the
            // result.
            _ = _persenter.MoveToFirstAsync().ConfigureAwait(false);
        }

        private void space_Click(object sender, EventArgs e)
        {
            // Wired in the designer to clicks on blank areas of the control, the table, the button
            // panel and the grid, so clicking elsewhere closes the account popup.
            if (_ucBarcode != null && !_ucBarcode.IsDisposed)
            {
                _ucBarcode.Dispose();
            }
        }

        #endregion
    }
}
