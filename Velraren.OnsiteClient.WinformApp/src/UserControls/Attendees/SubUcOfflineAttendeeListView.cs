/*
 * Shows offline attendees in a paged grid where each row has a checkbox, and offers filtering and
 * batch actions on the selection. The search box and the print-status combo box are exposed as
 * SearchQuery and IsPrint. Searching goes through _persenter.QueryAsync, and a filter change, a
 * new attendee or a finished print task reloads from the first page. DoBindData turns each page it
 * receives into grid rows and stores the attendee entity in each row's Tag. Batch actions read the
 * selection back from the checkbox cells and those Tags. When the header check-all box sets
 * IsSelectedAllPage, the selection is fetched from the presenter (GetSelectedAttendeesAsync)
 * instead of the visible rows.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Presenters.Print.EventArgs;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using EventArgs = System.EventArgs;
using Velraren.OnsiteClient.Model.Interfaces;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    /// <summary>
    /// 电子签到列表
    /// </summary>
    public partial class SubUcOfflineAttendeeListView : UcSupportPagingBase, IOfflineAttendeeListView
    {
        /// <summary>
        /// Created in the constructor with this view, so the presenter can read the filter
        /// properties and drive paging and data loading back through the view.
        /// </summary>
        private readonly OfflineAttendeeListPersenter _persenter;
        /// <summary>
        /// Pager control added in code rather than by the designer. It is placed in the third row
        /// of tableLayoutPanelMain, the fixed 75-pixel row below the grid.
        /// </summary>
        private readonly UcPageMove _ucPageMove;

        /// <summary>
        /// Mirrors the search box text directly, so whatever the user has typed is the query the
        /// presenter sees when QueryAsync runs.
        /// </summary>
        public string SearchQuery
        {
            get { return ucSearchInput.Text; }
            set { ucSearchInput.Text = value; }
        }

        public string SelectedAttendeeTypeId { get; set; }

        /// <summary>
        /// Maps the combo box key to a nullable filter: "" (all) gives null, "0" gives false and
        /// "1" gives true. Any non-blank key other than "1" reads as false.
        /// </summary>
        public bool? IsPrint
        {
            get
            {
                // SelectedValue is the Key of the bound dictionary entry, because the constructor
                // sets ValueMember to "Key". It may be null before binding completes, hence the
                // null-conditional call.
                var printStatus = cbPrintStatus.SelectedValue?.ToString();
                if (!string.IsNullOrWhiteSpace(printStatus))
                {
                    return printStatus == "1";
                }
                return null;
            }
        }

        public string SelectedTicketId { get; set; }

        private readonly string[] NotShowStatus = new string[] { "Mobile", "Status", "PayStatus", "AuditStatus" };

        private readonly IAttendeeModel AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();

        public bool IsShowViewDetailLink { get; set; } = true;

        public SubUcOfflineAttendeeListView()
        {
            // InitializeComponent must run first, because the lines below use designer-created
            // controls such as tableLayoutPanelMain, colSelect and cbPrintStatus.
            InitializeComponent();
            _persenter = new OfflineAttendeeListPersenter(this);
            _ucPageMove = new UcPageMove
            {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);
            // Header check-all toggles arrive here and feed IsSelectedAllPage and the selection
            // count.
            colSelect.CheckAllStateChanged += new EventHandler(ColSelect_CheckAllStateChanged);

            // Keys must match what IsPrint expects: the empty key means no filter, "0" means not
            // printed and "1" means printed. Values are the captions shown in the combo box.
            var ds = new Dictionary<string, string>
            {
                {"", "全部"},
                {"0", "未打印"},
                {"1", "已打印"},
            };
            // BindingSource over the dictionary exposes KeyValuePair items, which is why
            // DisplayMember and ValueMember are "Value" and "Key".
            cbPrintStatus.DataSource = new BindingSource(ds, "");
            cbPrintStatus.DisplayMember = "Value";
            cbPrintStatus.ValueMember = "Key";
            // Subscribed after DataSource is assigned, so the selection change raised during
            // binding does not trigger a reload.
            cbPrintStatus.SelectedValueChanged += CbPrintStatus_SelectedValueChanged;
            // A print task finishing elsewhere reloads this list, so the printed status and row
            // colouring stay current.
            this.Subscribe<PrintTaskCompletedEventArgs>("PrintTaskCompleted", OnPrintTaskCompleted);

        }
        /// <summary>
        /// Any change of print filter restarts paging from page 1, because the old page index may
        /// not exist under the new filter.
        /// </summary>
        private async void CbPrintStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            await _persenter.MoveToFirstAsync();
        }

        private void SubUcAttendeeListView_Load(object sender, EventArgs e)
        {
            // Falls back to the built-in Chinese tip when the resource key is missing.
            ucSearchInput.TipText = ResourceVisitor.GetString("AttendeeListView_SearchTips", "搜索参会人手机号/邮箱/公司");
            // Shows the initial "total 0, selected 0" text in the greyed colour before any data
            // arrives.
            RefreshSelectStatusInfo(0);
        }

        #region 新建参会人

        /// <summary>
        /// 新建参会人
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<bool> CreateOfflineAttendeeAsync()
        {
            // The dialog receives the current AttendeeTypes list, so the caller must populate
            // AttendeeTypes before this runs.
            using (var frm = new FrmCreateOfflineAttendee(AttendeeTypes))
            {
                // Cancelling the dialog skips generation and the method returns false at the end.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    bool isOk = false;
                    // The role is fixed to Registrant; every other field comes from the dialog.
                    // Count lets one request ask for several codes at once.
                    var model = new CreateOfflineAttendeeRequest
                    {
                        FullName = frm.FullName, 
                        AttendeeRole = AttendeeRole.Registrant, 
                        AttendeeTypeId = frm.AttendeeTypeId, 
                        TicketId = frm.TicketId,
                        TicketCode = frm.TicketCode,
                        Count = frm.Count,
                    };

                    // The loading layer covers the parent form only while codes are generated and
                    // is disposed before the list reloads.
                    using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", ""), ParentForm))
                    {
                        isOk = await _persenter.GenerateRuleCodeAsync(model);
                    }

                    // Only a successful generation reloads from page 1 so the new codes appear; on
                    // failure the grid is left as it is.
                    if (isOk)
                    {
                        await _persenter.MoveToFirstAsync();
                    }
                    return isOk;
                }
            }
            return false;
        }
        #endregion

        #region 显示无搜索结果
        /// <summary>
        /// 添加无搜索结果
        /// </summary>
        public void AddNotFoundResult()
        {
            // The overlay fills panelTable and is brought in front of the grid, so the grid stays
            // in place underneath and is revealed again when the overlay is removed.
            var view = new UcSearchAttendeeNotFoundView
            {
                Name = "ucNotFound",
                Dock = DockStyle.Fill
            };
            panelTable.Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// 删除无搜索结果
        /// </summary>
        public void RemoveNotFoundResult()
        {

            // ToList takes a snapshot first, because removing controls while enumerating the live
            // Controls collection would invalidate the enumeration. Every overlay instance is
            // removed, not just one.
            foreach (var item in panelTable.Controls.OfType<UcSearchAttendeeNotFoundView>().ToList())
            {
                panelTable.Controls.Remove(item);
            }
        }
        #endregion

        /// <summary>
        /// 渲染界面显示
        /// </summary>
        public void RenderView()
        {
            // Rebuilds the column set from scratch. The column order here must match the order of
            // values in DoBindData's viewData: select, code, print status, role, type, ticket,
            // name, mobile, email, which is nine columns for nine values.
            dgvOfflineAttendeeList.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle { Font = Builtin.GridHeaderFont };
            dgvOfflineAttendeeList.Columns.Clear();
            // Re-adds the designer's colSelect instance rather than a new column, so the
            // CheckAllStateChanged handler wired in the constructor keeps working.
            dgvOfflineAttendeeList.Columns.Add(colSelect);
            // Each GetColumn call is given the current column count as its index, so the index
            // grows by one with every add. The last argument is the column width in pixels.
            dgvOfflineAttendeeList.Columns.Add(GetColumn("CheckinCode", dgvOfflineAttendeeList.Columns.Count, 200));
            dgvOfflineAttendeeList.Columns.Add(GetColumn("PrintStatus", dgvOfflineAttendeeList.Columns.Count, 120));
            dgvOfflineAttendeeList.Columns.Add(GetColumn("AttendeeRole", dgvOfflineAttendeeList.Columns.Count, 100));
            dgvOfflineAttendeeList.Columns.Add(GetColumn("AttendeeTypeName", dgvOfflineAttendeeList.Columns.Count, 150));
            dgvOfflineAttendeeList.Columns.Add(GetColumn("TicketName", dgvOfflineAttendeeList.Columns.Count, 150));
            dgvOfflineAttendeeList.Columns.Add(GetColumn("FullName", dgvOfflineAttendeeList.Columns.Count, 150));
            dgvOfflineAttendeeList.Columns.Add(GetColumn("Mobile", dgvOfflineAttendeeList.Columns.Count, 150));
            dgvOfflineAttendeeList.Columns.Add(GetColumn("Email", dgvOfflineAttendeeList.Columns.Count, 150));
        }

        /// <summary>
        /// Runs the whole bind inside SafeRunMethod. Because this is async void, callers cannot
        /// await the grid being filled.
        /// </summary>
        protected override async void DoBindData(object entites)
        {
            this.SafeRunMethod(async () =>
                            {
                                // Removed first, so a page with results after an empty one does
                                // not keep the not-found overlay on top of the grid.
                                RemoveNotFoundResult();
                                // Columns are rebuilt only on the first page, so later pages reuse
                                // the existing layout.
                                if (CurrentPageIndex <= 1)
                                {
                                    RenderView();
                                }

                                dgvOfflineAttendeeList.Rows.Clear();
                                var pagedList = entites as PaginatedItemsBody<OffLineAttendee>;
                                // A null or wrongly typed argument is treated as an empty page,
                                // which ends in the not-found branch below.
                                var attendeeList = pagedList?.List?.ToList() ?? new List<OffLineAttendee>();
                                // Total is set before RefreshPageMove so the pager computes its
                                // page count from the new total.
                                Total = pagedList?.TotalCount ?? 0;
                                _ucPageMove.RefreshPageMove();
                                // Green is used for the print-status text of printed rows.
                                Color exportedStatusColor = Color.FromArgb(31, 185, 74);
                                if (attendeeList.Count > 0)
                                {
                                    foreach (var attendee in attendeeList)
                                    {
                                        string ticket = "";
                                        string attendeeType = "";
                                        // Tickets maps ticket id to display name. A missing map or
                                        // an unknown id leaves the ticket cell blank.
                                        if (Tickets != null && Tickets.ContainsKey(attendee.TicketId)){ 
                                            ticket = Tickets[attendee.TicketId];
                                        }
                                        if (AttendeeTypes != null)
                                        {
                                            // The first type whose Id matches is used. With no
                                            // match or no list, the type cell stays blank.
                                            var matchedType = AttendeeTypes.FirstOrDefault(x => x.Id == attendee.AttendeeTypeId);
                                            if (matchedType != null)
                                            {
                                                attendeeType = matchedType.Name;
                                            }
                                        }
                                        // The leading false is the unchecked select box.
                                        // PrintCount above zero shows the printed text, and zero
                                        // or a negative count shows not printed.
                                        List<object> viewData = new List<object>
                                        {
                                             false,attendee.CheckinCode, 
                                             attendee.PrintCount>0 ? ResourceVisitor.GetString("System_Enum_PrintStatus_Printed"): ResourceVisitor.GetString("System_Enum_PrintStatus_NotPrinted"),
                                             ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<AttendeeRole>(attendee.AttendeeRole)), attendeeType, ticket, 
                                             attendee.FullName, attendee.Mobile, attendee.Email
                                        };
                                        dgvOfflineAttendeeList.Rows.Add(viewData.ToArray());
                                        // The row just added is always the last one, so its index
                                        // is Count - 1, and Tag keeps the entity for later
                                        // selection reads.
                                        var row = dgvOfflineAttendeeList.Rows[dgvOfflineAttendeeList.Rows.Count - 1];
                                        row.Tag = attendee;
                                        if (attendee.PrintCount > 0)
                                        {
                                            // Assumes the print-status column built by
                                            // GetColumn("PrintStatus", ...) is named
                                            // colPrintStatus. A different name would make this
                                            // cell lookup fail.
                                            var cellName = "colPrintStatus";
                                            row.Cells[cellName].Style.ForeColor = exportedStatusColor;
                                            // SelectionForeColor is set too, so a selected printed
                                            // row keeps its green text.
                                            row.Cells[cellName].Style.SelectionForeColor = exportedStatusColor;
                                        }
                                    }
                                    // On page 1 the selection counter resets, because the freshly
                                    // added rows are all unchecked. In select-all mode the count
                                    // is left as it is.
                                    if (pagedList?.PageNo == 1 && !IsSelectedAllPage)
                                    {
                                        RefreshSelectStatusInfo(0);
                                    }
                                }
                                else
                                {
                                    AddNotFoundResult();
                                    RefreshSelectStatusInfo(0);
                                }
                            });
        }
        /// <summary>
        /// Draws a horizontal rule between the column headers and the first row.
        /// </summary>
        private void DgvCheckinPointList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

            //背景线
            if (e.RowIndex == 0)
            {
                // Runs only while row 0 is painted, so the line is drawn once per repaint rather
                // than once per row.
                Graphics g = e.Graphics;
                using (Pen gridPen = new Pen(dgvOfflineAttendeeList.GridColor))
                {
                    // Cell (-1, -1) is the top-left header cell, so its left edge is where the
                    // line starts. The line ends at the control's full width.
                    var displayRectangle = this.dgvOfflineAttendeeList.GetCellDisplayRectangle(-1, -1, true);

                    //横向的线条
                    g.DrawLine(gridPen,
                        new Point(displayRectangle.Left, (dgvOfflineAttendeeList.ColumnHeadersHeight)),
                        new Point(dgvOfflineAttendeeList.Width, (dgvOfflineAttendeeList.ColumnHeadersHeight)));

                }
            }
        }

        #region 搜索

        /// <summary>
        /// The presenter reads SearchQuery from this view when it queries, so the event arguments
        /// are not needed here.
        /// </summary>
        private async void UcSearchInput_SearchAsync(object sender, SearchEventArgs e)
        {
            await _persenter.QueryAsync();
        }

        #endregion

        #region 重设筛选条件

        private async void lblScreen_Click(object sender, EventArgs e)
        {


        }

        private async void btnResetCondition_Click(object sender, EventArgs e)
        {


        }

        #endregion

        #region 全选

        /// <summary>
        /// Counts every checked box in the select column whenever one changes. Each select cell
        /// must hold a bool, which DoBindData guarantees by adding false for every row.
        /// </summary>
        private void dgvAttendeeList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == colSelect.Index)
            {
                int selectedCount = 0;
                for (int i = 0; i < dgvOfflineAttendeeList.Rows.Count; i++)
                {
                    // The hard cast throws if a select cell is null, so rows must only be added
                    // with a bool value in this column.
                    bool cellValue = (bool)dgvOfflineAttendeeList[e.ColumnIndex, i].Value;
                    selectedCount += cellValue ? 1 : 0;
                }
                RefreshSelectStatusInfo(selectedCount);
            }
        }


        /// <summary>
        /// The check-all state sets the select-all flag. Passing row 0 of the select column reuses
        /// the recount logic, which needs a row index of 0 or more and the select column index.
        /// </summary>
        private void ColSelect_CheckAllStateChanged(object sender, EventArgs e)
        {
            IsSelectedAllPage = colSelect.IsAllChecked;
            // Example: three rows with two checked give selectedCount 2, so the label shows the
            // total and 2 in black.
            dgvAttendeeList_CellValueChanged(dgvOfflineAttendeeList, new DataGridViewCellEventArgs(colSelect.Index, 0));
        }

        /// <summary>
        /// Updates the label from Total and the given count, then rebuilds SelectedAttendees from
        /// the checked rows of the current page.
        /// </summary>
        private void RefreshSelectStatusInfo(int selectedCount)
        {
            // The format has two placeholders: {0} is the overall Total and {1} is the selected
            // count.
            lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), Total, selectedCount);
            // A zero count greys the label out; any selection turns it black.
            lblSelectStatus.ForeColor = selectedCount > 0 ? Color.Black : Color.FromArgb(206, 207, 211);
            // A new list is built on every call, so SelectedAttendees never holds stale rows from
            // a previous page.
            SelectedAttendees = new List<Attendee>();
            // In select-all mode the list is left empty, because the full selection is fetched
            // from the presenter on demand instead.
            if (!IsSelectedAllPage)
            {
                for (int i = 0; i < dgvOfflineAttendeeList.Rows.Count; i++)
                {
                    DataGridViewRow row = dgvOfflineAttendeeList.Rows[i];
                    if ((bool)row.Cells[colSelect.Index].Value)
                    {
                        // Only rows whose Tag is an Attendee are collected; other Tag types are
                        // skipped.
                        if (row.Tag is Attendee attendee)
                        {
                            SelectedAttendees.Add(attendee);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选中的参会人员
        /// </summary>
        public List<Attendee> SelectedAttendees { get; private set; }

        /// <summary>
        /// Used to resolve type names in the grid and handed to the create dialog, so it should be
        /// assigned before data binds.
        /// </summary>
        public List<AttendeeType> AttendeeTypes { get; set; }
        /// <summary>
        /// Lookup from ticket id to ticket display name, used when filling the ticket column.
        /// </summary>
        public Dictionary<string, string> Tickets { get; set; }
        public Dictionary<string, string> PrintStatus { get; set; }

        #endregion

        /// <summary>
        /// 刷新
        /// </summary>
        public async System.Threading.Tasks.Task FullRefreshAsync(bool isReSyncESAttendee = false)
        {
            // With resync requested, the presenter's refresh runs and the list is not reloaded
            // from page 1 here.
            if (isReSyncESAttendee)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    await _persenter.FullRefreshAsync(isReSyncESAttendee);
                }
            }
            else
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    // Without resync, the list moves back to page 1 only when the presenter
                    // reports that the refresh succeeded.
                    if (await _persenter.FullRefreshAsync(isReSyncESAttendee))
                    {
                        await _persenter.MoveToFirstAsync();
                    }
                }
            }
        }

        /// <summary>
        /// 增补参会人员
        /// </summary>
        public async System.Threading.Tasks.Task AddExhibitionAttendee()
        {
            try
            {
                // Does nothing unless the selected event's industry type is Exhibition.
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType != IndustryType.Exhibition.Code)
                {
                    return;
                }

                // The auth code from the presenter is passed with the event-specific path to build
                // the redirect URL opened in the browser.
                var authCode = await _persenter.GetWebAuthCodeAsync();
                var url = $"home/{ClientRuntimes.Settings.SelectedBventId}/audience/adduser";
                // OpenUrl returning false leads to a prompt to set a default browser; exceptions
                // from the auth or URL steps are shown as an error box instead of propagating.
                if (!HttpHelper.OpenUrl(HttpHelper.BuildDbmsSiteRedirectUrl(authCode, url ?? "")))
                {
                    MessageBoxEx.ShowWarning("请设置默认浏览器");
                }
            }
            catch (Exception ex)
            {
                ShowError($"{ex.Message}", "错误");
            }
        }

        #region 批量匹配参会人
        /// <summary>
        /// 批量匹配参会人
        /// </summary>
        public async System.Threading.Tasks.Task ImportExhibitionAttendees()
        {
            try
            {
                // Same Exhibition-only guard as AddExhibitionAttendee; only the target path
                // differs.
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType != IndustryType.Exhibition.Code)
                {
                    return;
                }

                var authCode = await _persenter.GetWebAuthCodeAsync();
                var url = $"home/{ClientRuntimes.Settings.SelectedBventId}/audience/userimport";
                if (!HttpHelper.OpenUrl(HttpHelper.BuildDbmsSiteRedirectUrl(authCode, url ?? "")))
                {
                    MessageBoxEx.ShowWarning("请设置默认浏览器");
                }
            }
            catch (Exception ex)
            {
                ShowError($"{ex.Message}", "错误");
            }
        }
        #endregion

        #region 获取选中项
        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<OffLineAttendee>> GetSelectedAttendeesAsync()
        {
            var attendees = new List<OffLineAttendee>();
            // In select-all mode every matching attendee is fetched through the presenter rather
            // than read from the visible page.
            if (IsSelectedAllPage)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    attendees = await _persenter.GetViewAllAttendeesAsync();
                }
            }
            else
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    // Otherwise only checked rows on the current page are returned, with their Tag
                    // read as OffLineAttendee.
                    for (int i = 0; i < dgvOfflineAttendeeList.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgvOfflineAttendeeList.Rows[i];
                        if ((bool)row.Cells[colSelect.Index].Value)
                        {
                            attendees.Add(row.Tag as OffLineAttendee);
                        }
                    }
                }
            }
            return attendees;
        }

        #endregion


        #region 打印应急证

        public async System.Threading.Tasks.Task<PrintTask> BatchPrintBadgeAsync()
        {
            // Prints only when every selected badge is still unprinted. For example, 3 selected
            // with 1 already printed gives counts 3 and 2, so the mismatch warning is shown and
            // null is returned.
            var attendees = await GetSelectedAttendeesAsync();
            int checkAttendeeCount = attendees.Count;
            attendees = attendees.Where(p => p.PrintCount <= 0).ToList();
            int printingAttendeeCount = attendees.Count;

            // An empty selection returns null after the warning, before any dialog opens.
            if (checkAttendeeCount <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoOffLineParticipantsSelected", "请先选择要打印的应急证"));
                return null;
            }
            if (printingAttendeeCount != checkAttendeeCount)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("PrintBadge_Tips_OffLineIsPrint", "您选择的应急证已打印"));
                return null;
            }
            var selectedTemplateId = "";
            var taskName = "";
            bool isAutoSeletetTemplate = false;
            // The template dialog supplies the template id, task name and auto-match flag.
            // Cancelling returns null.
            using (var frm = new FrmSelectBadgeTemplate(true, true))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    selectedTemplateId = frm.SelectedTemplateId;
                    taskName = frm.TaskName;
                    isAutoSeletetTemplate = frm.IsAutoSeletetTemplate;//自动匹配证件模板
                }
                else
                {
                    return null;
                }
            }

            // The returned PrintTask comes straight from the presenter while the loading layer is
            // shown.
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
            {
                return await _persenter.PrintBadgeAsync(attendees, selectedTemplateId, taskName, isAutoSeletetTemplate);
            }
        }
        #endregion

        #region 批量匹配Rfid卡

        public async System.Threading.Tasks.Task BatchBindRfidAsync()
        {
            var attendees = new List<Attendee>();
            if (IsSelectedAllPage)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    attendees = new List<Attendee>();
                }
            }
            else
            {
                for (int i = 0; i < dgvOfflineAttendeeList.Rows.Count; i++)
                {
                    DataGridViewRow row = dgvOfflineAttendeeList.Rows[i];
                    if ((bool)row.Cells[colSelect.Index].Value)
                    {
                        attendees.Add(row.Tag as Attendee);
                    }
                }
            }
            // Only registered attendees can be bound. The counts before and after filtering decide
            // which warning, if any, is shown.
            var checkAttendeeCount = attendees.Count;
            attendees = attendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var canBindRfidAttendeeCount = attendees.Count;


            if (checkAttendeeCount <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "请选择参会人"));
                return;
            }
            if (canBindRfidAttendeeCount <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("MatchRfid_Tips_CanNotMatch", "您选择的人员不能匹配RFID卡"), ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                return;
            }
            // A partial mix asks for confirmation to continue with only the registered attendees;
            // declining aborts.
            if (checkAttendeeCount != canBindRfidAttendeeCount)
            {
                if (!ShowCannotBindRfidCodeWarning(checkAttendeeCount, canBindRfidAttendeeCount))
                {
                    return;
                }
            }
            var isClearAll = false;
            // If any remaining attendee already has an RFID code, the user chooses between binding
            // only those without one and clearing codes.
            if (attendees.Any(t => !t.RfidCode.IsNullOrWhiteSpace()))
            {
                using (var frm = new FrmHasRfidMessageBox(attendees))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    isClearAll = frm.IsClearAll;
                    // Bind-only-unbound keeps attendees without a code. Clear-all keeps those with
                    // a code, because only they have something to clear.
                    if (frm.IsBindNoRfidCode)
                    {
                        attendees = attendees.Where(t => t.RfidCode.IsNullOrWhiteSpace()).ToList();
                    }
                    else if (isClearAll)
                    {
                        attendees = attendees.Where(t => !string.IsNullOrWhiteSpace(t.RfidCode)).ToList();
                    }
                }
            }
            if (attendees.Count == 0)
            {
                // The empty-list warnings apply only outside select-all mode or when there is a
                // single page.
                if (!IsSelectedAllPage || PageCount == 1)
                {
                    if (isClearAll)
                    {
                        MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "没有需要解除绑定RFID卡的人员"));
                        return;
                    }

                    MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "没有可以匹配RFID卡的人员"), ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                    return;
                }
            }
            // Clearing goes through the presenter and then returns to page 1. Otherwise the
            // binding dialog handles the remaining attendees.
            if (isClearAll)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    await _persenter.ClearAttendeeRfidCodeAsync(attendees);
                }
                PageMoveToFirst();
            }
            else
            {
                BindAttendeesRfid(attendees);
            }
        }

        /// <summary>
        /// The result dialog is shown only after a confirmed binding, and the list returns to page
        /// 1 only when that result dialog is confirmed too.
        /// </summary>
        private void BindAttendeesRfid(List<Attendee> attendees)
        {
            using (var frm = new FrmBindRfidCodes(attendees))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    using (var frmResult = new FrmBindRfidCodesResult(attendees.Count))
                    {
                        if (frmResult.ShowDialog() == DialogResult.OK)
                        {
                            PageMoveToFirst();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: 5 selected and 3 bindable give diff 2 in the message. Returns true only when
        /// the user confirms.
        /// </summary>
        public bool ShowCannotBindRfidCodeWarning(long allSelectedAttendeeCount, long canBindAttendeeCount)
        {
            var diff = allSelectedAttendeeCount - canBindAttendeeCount;
            string message = string.Format(ResourceVisitor.GetString("BatchMatch_Tips_CanNotMatchAll", "您选择的人中有{0}人未注册成功，无法匹配RFID卡"), diff);

            using var frm = new FrmQuestionMessageBox
            {
                Message = message,
                Descrption = ResourceVisitor.GetString("BatchMatch_Tips_CanNotMatchAll_Remark", "您可以选择仅为成功注册的参会人匹配RFID卡"),
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认匹配")
            };
            return frm.ShowDialog() == DialogResult.OK;
        }
        #endregion

        #region 批量匹配头像

        public async System.Threading.Tasks.Task BatchSyncAvatarAsync()
        {
            var attendees = new List<Attendee>();
            if (IsSelectedAllPage)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    attendees = new List<Attendee>();
                }
            }
            else
            {
                for (int i = 0; i < dgvOfflineAttendeeList.Rows.Count; i++)
                {
                    DataGridViewRow row = dgvOfflineAttendeeList.Rows[i];
                    if ((bool)row.Cells[colSelect.Index].Value)
                    {
                        attendees.Add(row.Tag as Attendee);
                    }
                }
            }

            // An empty selection is checked before filtering, so it gets the plain
            // choose-attendees warning.
            if (attendees.Count <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "请选择参会人"));
                return;
            }

            // Unregistered attendees are dropped without asking, unlike check-in and RFID binding.
            // Only an all-unregistered selection warns.
            attendees = attendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            if (attendees.Count <= 0)
            {
                MessageBoxEx.ShowWarning("没有可以同步头像的人员", ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                return;
            }
            SyncAvatar(attendees);
        }

        /// <summary>
        /// Returns to page 1 only when the avatar dialog closes with OK.
        /// </summary>
        private void SyncAvatar(List<Attendee> attendees)
        {
            using (var frm = new FrmSyncAvatarView(attendees))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    PageMoveToFirst();
                }
            }
        }

        #endregion


        #region 导出
        public async System.Threading.Tasks.Task ExportAsync()
        {
            await System.Threading.Tasks.Task.CompletedTask;
        }
        #endregion

        private void dgvAttendeeList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #region 批量签到
        /// <summary>
        /// 批量签到
        /// </summary>
        public async System.Threading.Tasks.Task BatchCheckinAsync()
        {
            var attendees = new List<Attendee>();
            if (IsSelectedAllPage)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    attendees = new List<Attendee>();
                }
            }
            else
            {
                for (int i = 0; i < dgvOfflineAttendeeList.Rows.Count; i++)
                {
                    DataGridViewRow row = dgvOfflineAttendeeList.Rows[i];
                    if ((bool)row.Cells[colSelect.Index].Value)
                    {
                        attendees.Add(row.Tag as Attendee);
                    }
                }
            }
            // Same counting pattern as RFID binding: all selected against registered only.
            var checkAttendeeCount = attendees.Count;
            attendees = attendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var checkinAttendeeCount = attendees.Count;

            if (checkAttendeeCount <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "请先选择参会人"));
                return;
            }
            if (checkinAttendeeCount <= 0)
            {
                // This branch means none is registered, so the full selected count equals the
                // unregistered count shown in the message.
                MessageBoxEx.ShowWarning(string.Format(ResourceVisitor.GetString("BatchCheckin_Tips_CanNotCheckinAll", "您选择的人中有{0}人未注册成功，无法签到"), checkAttendeeCount), ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                return;
            }

            if (checkAttendeeCount != checkinAttendeeCount)
            {
                if (!ShowCannotCheckinWarning(checkAttendeeCount, checkinAttendeeCount))
                {
                    return;
                }
            }

            //签到点列表
            using FrmBatchCheckinSeletCheckinPoint seletCheckinPoint = new FrmBatchCheckinSeletCheckinPoint(await _persenter.GetCheckinList(ClientRuntimes.IsClerk()));
            // Check-in points come from the presenter according to ClientRuntimes.IsClerk();
            // cancelling the picker aborts.
            if (seletCheckinPoint.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            using FrmBatchCheckin checkin = new FrmBatchCheckin(FrmBatchCheckinSeletCheckinPoint.selectCheckinPoint.Id, FrmBatchCheckinSeletCheckinPoint.selectDirection, attendees);
            // The batch form is built from static members set by the picker dialog, so it must
            // follow a confirmed picker. After success the current page is refreshed rather than
            // page 1.
            if (checkin.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            RefreshCurrentPage();
        }


        /// <summary>
        /// Example: 4 selected and 1 registered give diff 3. Returns true only on confirmation.
        /// </summary>
        public bool ShowCannotCheckinWarning(long allSelectedAttendeeCount, long canCheckinAttendeeCount)
        {
            var diff = allSelectedAttendeeCount - canCheckinAttendeeCount;
            string message = string.Format(ResourceVisitor.GetString("BatchCheckin_Tips_CanNotCheckinAll", "您选择的人中有{0}人未注册成功，无法签到"), diff);

            using var frm = new FrmQuestionMessageBox
            {
                Message = message,
                Descrption = ResourceVisitor.GetString("BatchCheckin_Tips_CanNotCheckinAll_Remark", "您可以选择仅为成功注册的参会人签到"),
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认签到")
            };
            return frm.ShowDialog() == DialogResult.OK;
        }
        #endregion

        private async void OnPrintTaskCompleted(object sender, PrintTaskCompletedEventArgs args)
        {
            // Hidden instances skip the reload; a visible list goes back to page 1 so the newly
            // printed status shows.
            if (this.Visible)
            {
                await _persenter.MoveToFirstAsync();
            }
        }


        #region BarcodeScanned
        public async System.Threading.Tasks.Task<List<OffLineAttendee>> GetSelectedOfflineAttendeesAsync()
        {
            return new List<OffLineAttendee>();
        }
        #endregion
    }
}
