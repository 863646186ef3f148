/*
 * Shows one page of attendees for the current check-in point in a grid whose leading columns
 * depend on Type: "1" gets a select checkbox, a time column and the name, "3" only the name, and
 * any other value a time column and the name. The presenter is built over this control and does
 * the loading, handing each page to DoBindData, which rebuilds the grid, the total, the pager and
 * the status label. For Type "1", _selectedCount follows the checkboxes and decides what the batch
 * checkout sends. The batch checkout then syncs check-in records and reloads the page. Sending a
 * notice saves the attendee ids as a batch and opens the back office page for that batch in the
 * browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery.SignedAttendee
{
    public class UcOnsiteAttendeeListView : UcSupportPagingBase, IUcOnsiteAttendeeListView
    {
        /// <summary>
        /// Created in the constructor over this view; paging, export, notice data and the all-pages
        /// fetch all go through it.
        /// </summary>
        private readonly OnsiteAttendeesPersenter _persenter;
        private readonly UcPageMove _ucPageMove;
        /// <summary>
        /// Number of checked attendees shown in the status text. When the select-all state covers
        /// every page, this is set to Total, not to the number of checked rows. Only Type "1"
        /// changes it.
        /// </summary>
        private long _selectedCount;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelButtons;
        private Label lblStatus;
        private MouseEnterStyleExButton btnExport;
        private UcSearchInput ucSearchInput;
        private AutoDrawBorderPanel panelTable;
        private DataGridViewEx dgvAttendees;
        private SaveFileDialog saveFileDialog;
        private MouseEnterStyleExButton btnSendNotice;
        private MouseEnterStyleExButton btnBatchCheckout;

        /// <summary>
        /// Field list handed to the grid binder and to the batch result form.
        /// </summary>
        public List<BventField> ShowFields { get; set; }

        /// <summary>
        /// Trimmed search text, set before each reload from the first page. It stays null until the
        /// first search or blur.
        /// </summary>
        public string SearchQuery { get; set; }

        /// <summary>
        /// "1", "2" or another value, fixed at construction. It selects the column layout, the
        /// label text, the notice wording and whether the checkout button shows.
        /// </summary>
        public string Type { get; set; }

        public UcOnsiteAttendeeListView(string type)
        {
            this.InitializeComponent();
            this.Type = type;
            this._persenter = new OnsiteAttendeesPersenter(this);
            // Light events, clerks and master events that are not exhibitions get no notice
            // button, and the checkout button moves into the notice button's slot at x = 401.
            if (ClientRuntimes.Settings.SelectedBvent.RelationType == "LightEvent" || ClientRuntimes.IsClerk() || (ClientRuntimes.Settings.SelectedBvent.IsMaster && ClientRuntimes.Settings.SelectedBvent.IndustryType != IndustryType.Exhibition.Code))
            {
                this.btnBatchCheckout.Location = new Point(401, 11);
                this.btnSendNotice.Visible = false;
            }
            // The pager calls back into this control. Added without a cell position, it takes the
            // next free cell of the one-column table, which is the third 45 px row, since rows 0
            // and 1 are already filled.
            this._ucPageMove = new UcPageMove { CurrentView = this, Anchor = AnchorStyles.None };
            this._ucPageMove.RefreshPageMove();
            this.tableLayoutPanelMain.Controls.Add(this._ucPageMove);
            // Hooked here rather than in InitializeComponent. It lets clearing the search box
            // reload the list without pressing search.
            this.ucSearchInput.LostFocus += this.TtbSearch_LostFocus;
            if (type == "1")
            {
                this.ShowBatchCheckinButton();
            }
            else
            {
                this.HideBatchCheckinButton();
            }
        }

        /// <summary>
        /// 显示一键签出的按钮
        /// </summary>
        public void ShowBatchCheckinButton()
        {
            this.btnBatchCheckout.Visible = true;
        }

        /// <summary>
        /// 隐藏一键签出的按钮
        /// </summary>
        public void HideBatchCheckinButton()
        {
            this.btnBatchCheckout.Visible = false;
        }


        /// <summary>
        /// Called with each loaded page. It sets Total from the page body, adds the type-specific
        /// columns in front of the field columns and binds the rows. It then fills those leading
        /// cells and resizes the status label.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            this.SafeRunMethod(async () =>
            {
                // Old rows are cleared before binding so the new page does not append to the
                // previous one.
                this.dgvAttendees.Rows.Clear();
                var paginatedItemsBody = entites as PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>;
                // A null body or null list gives an empty grid with Total 0 instead of failing.
                var attendeeWithCheckinTimeViewModels = paginatedItemsBody?.List?.ToList() ?? new List<AttendeeWithCheckinTimeViewModel>();
                var attendees = new List<Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.Attendee>();
                attendeeWithCheckinTimeViewModels.ForEach(p => attendees.Add(p));
                this.Total = paginatedItemsBody?.TotalCount ?? 0;
                this._ucPageMove.RefreshPageMove();
                var dataBinder = new AttendeeListDataBinder(this.dgvAttendees, attendees, this.ShowFields);
                // Column indexes set here must match the cell indexes written in the loop below.
                // For Type "1" that means 0 is the checkbox, 1 the time and 2 the name.
                if (this.Type == "3")
                {
                    dataBinder.AddSpecColumn(0, DgvColumn("colFullName", "姓名"), "");
                }
                else if (this.Type == "1")
                {
                    dataBinder.AddSpecColumn(0, DgvCheckBoxColumn(), false);
                    dataBinder.AddSpecColumn(1, DgvColumn("colCheckInTime", "最后签入时间", 200), "");
                    dataBinder.AddSpecColumn(2, DgvColumn("colFullName", "姓名"), "");
                }
                else
                {
                    dataBinder.AddSpecColumn(0, DgvColumn("colCheckInTime", "最后签出时间", 200), "");
                    dataBinder.AddSpecColumn(1, DgvColumn("colFullName", "姓名"), "");
                }
                await dataBinder.Bind();
                // Each bound row carries its attendee in Tag. The matching view model is found by
                // AttendeeId to read its check-in time, formatted like 2024/05/01 09:30:00 or left
                // empty when there is none.
                for (var i = 0; i < this.dgvAttendees.Rows.Count; i++)
                {
                    var dgvRow = this.dgvAttendees.Rows[i];
                    var attendee = (AttendeeWithCheckinTimeViewModel)dgvRow.Tag;
                    var viewAttendee = attendeeWithCheckinTimeViewModels.FirstOrDefault(p => p.AttendeeId == attendee.AttendeeId);
                    if (this.Type == "3")
                    {
                        dgvRow.Cells[0].Value = attendee.FullName;
                    }
                    else
                    {
                        if (this.Type == "1")
                        {
                            dgvRow.Cells[1].Value = viewAttendee.FirstCheckinTime?.ToString("yyyy/MM/dd HH:mm:ss");
                            dgvRow.Cells[2].Value = attendee.FullName;
                        }
                        else
                        {
                            dgvRow.Cells[0].Value = viewAttendee.FirstCheckinTime?.ToString("yyyy/MM/dd HH:mm:ss");
                            dgvRow.Cells[1].Value = attendee.FullName;
                        }
                    }
                }
                // The label is auto-sized once to measure the new text. Its width plus 45 px is
                // then fixed while the original height is kept.
                var height = this.lblStatus.Height;
                this.lblStatus.AutoSize = true;
                // Moving to another page drops the count of checked rows, since the new rows start
                // afresh. Only the every-page state keeps its count at Total. The && also means
                // IsSelectAll, which needs the checkbox column at index 0, runs only for Type "1".
                if (this.Type == "1" && !this.IsSelectAll())
                {
                    this._selectedCount = 0;
                }
                this.RefreshStatusText();
                var width = this.lblStatus.Width + 45;// 注意真实的宽度
                this.lblStatus.AutoSize = false;
                this.lblStatus.Size = new Size(width, height);
            });
        }

        public void ResetSelectionCounter()
        {
            this._selectedCount = 0;
        }

        /// <summary>
        /// Reads the every-page state of the checkbox column. This needs column 0 to be that
        /// column, which holds only for Type "1".
        /// </summary>
        public bool IsSelectAll()
        {
            return (this.dgvAttendees.Columns[0] as DataGridViewCheckBoxColumnEx).IsAllChecked;
        }

        public bool IsSelectShownAll()
        {
            return (this.dgvAttendees.Columns[0] as DataGridViewCheckBoxColumnEx).IsAllShownChecked;
        }

        /// <summary>
        /// 刷新状态文本
        /// </summary>
        private void RefreshStatusText()
        {
            // Only Type "1" shows the selected count, e.g. "共 230 条，已选 20 条".
            if (this.Type != "1")
            {
                this.lblStatus.Text = string.Format("共 {0} 条", this.Total);
            }
            else
            {
                this.lblStatus.Text = string.Format("共 {0} 条，已选 {1} 条", this.Total, this._selectedCount);
            }
        }

        private DataGridViewCheckBoxColumnEx DgvCheckBoxColumn()
        {
            var col = new DataGridViewCheckBoxColumnEx
            {
                Frozen = true,
                Name = "colSelect",
                HeaderText = string.Empty,
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 30
            };
            // Header toggles of the checkbox column recount the selection through this handler.
            col.CheckAllStateChanged += this.Col_CheckAllStateChanged;
            return col;
        }

        /// <summary>
        /// A select-all over every page counts Total. For example, with Total 230, the whole list
        /// is counted as 230. Checking only the shown page counts its rows, e.g. 20, and anything
        /// else resets the count to 0.
        /// </summary>
        private void Col_CheckAllStateChanged(object sender, EventArgs e)
        {
            var col = this.dgvAttendees.Columns[0] as DataGridViewCheckBoxColumnEx;
            if (col.IsAllChecked)
            {
                this._selectedCount = this.Total;
                this.RefreshStatusText();
                return;
            }
            if (col.IsAllShownChecked)
            {
                this._selectedCount = this.dgvAttendees.Rows.Count;
                this.RefreshStatusText();
                return;
            }
            this._selectedCount = 0;
            this.RefreshStatusText();
        }

        private DataGridViewTextBoxColumn DgvColumn(string name, string title, int width = 120)
        {
            return new DataGridViewTextBoxColumn
            {
                Frozen = true,
                HeaderText = title,
                Name = name,
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = width
            };
        }

        private async void ucSearchInput_Search(object sender, SearchEventArgs e)
        {
            this.SearchQuery = this.ucSearchInput.Text.Trim();
            await this._persenter.MoveToFirstAsync();
        }

        private async void TtbSearch_LostFocus(object sender, EventArgs e)
        {
            // Runs only when the box is blank and differs from the last query, so clearing a
            // previous search reloads the full list. Because SearchQuery starts as null, the first
            // blur with an empty box also reloads.
            if (string.IsNullOrWhiteSpace(this.ucSearchInput.Text) && this.ucSearchInput.Text.Trim() != this.SearchQuery)
            {
                this.SearchQuery = this.ucSearchInput.Text.Trim();
                await this._persenter.MoveToFirstAsync();
            }
        }

        private async void btnExport_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Exporting", "正在导出签到记录..."), this, false))
                {
                    // The success message appears only when the presenter reports true. Nothing is
                    // shown here for a false result.
                    if (await this._persenter.ExportAsync(this.saveFileDialog.FileName))
                    {
                        MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_ExportSuccessful", "导出成功"), "");
                    }
                }
            }
        }

        private async void btnSendNotice_Click(object sender, EventArgs e)
        {
            var typeStr = this.GetTypeStr();
            List<AttendeeWithCheckinTimeViewModel> attendees = null;
            using (new LoadingLayer("数据加载中...", this, false))
            {
                // Loads every attendee of this Type, not only the current page. An empty result
                // returns inside the using block, so the loading layer is still disposed.
                attendees = await this._persenter.GetExportAttendees(this.Type);
                if (CLRExtension.IsEmpty(attendees))
                {
                    MessageBox.Show($"没有{typeStr}的数据", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // More than 500 recipients are refused before any confirmation or save.
            if (attendees.Count > 500)
            {
                MessageBox.Show($"发送人数不能超过500", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBoxEx.ShowQuestion(
                    $"您将给该签到点的{typeStr}共计{attendees.Count}人发送通知", "", "", null) ==
                DialogResult.OK)
            {
                try
                {
                    // 保存
                    var batchId =
                        await this._persenter.SaveSmsSendParamAsync(attendees.Select(p => p.AttendeeId)
                            .ToList());
                    // The saved id comes back as JSON text, so a quoted string is deserialized to
                    // the bare id. A blank reply is left as is and reported as a failure below.
                    if (!batchId.IsNullOrWhiteSpace())
                    {
                        batchId = JsonConvert.DeserializeObject<string>(batchId);
                    }

                    if (batchId.IsNullOrWhiteSpace())
                    {
                        MessageBox.Show($"操作失败，请重试", "提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }

                    // 打开
                    var code = await this._persenter.GetWebAuthCodeAsync();
                    // Exhibition events add srcType=Expo to the back office query. The batch id
                    // ties the page to the attendees saved above.
                    var srcType = ClientRuntimes.Settings.SelectedBvent.IndustryType == "Exhibition"
                        ? "srcType=Expo&"
                        : "";
                    var url = $"home/bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/attendees/attendees/sendMessage?{srcType}bventId={ClientRuntimes.Settings.SelectedBventId}&isSearchAllBvent=false&batchid={batchId}";
                    // A false return from opening the URL is taken to mean no default browser is
                    // set.
                    if (!HttpHelper.OpenUrl(HttpHelper.BuildBventSiteRedirectUrl(code, url ?? "")))
                    {
                        MessageBoxEx.ShowWarning("请设置默认浏览器", "");
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }

        private string GetTypeStr()
        {
            switch (Type)
            {
                case "1":
                    return "场内人员";
                case "2":
                    return "已出场人员";
                default:
                    return "未到场人员";
            }
        }

        private void dgvAttendees_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.Type != "1")
            {
                return;
            }
            // Only the checkbox column counts. While every page is selected, single toggles are
            // ignored, so the count stays at Total.
            if (e.ColumnIndex == 0)
            {
                if (((this.dgvAttendees.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell).OwningColumn as DataGridViewCheckBoxColumnEx).IsAllChecked)
                {
                    return;
                }
                if ((bool)this.dgvAttendees.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                {
                    this._selectedCount++;
                }
                else
                {
                    this._selectedCount--;
                }
                this.RefreshStatusText();
            }
        }

        /// <summary>
        /// 批量签出
        /// </summary>
        private async void btnBatchCheckout_Click(object sender, EventArgs e)
        {
            // The count, not the grid, decides whether anything is selected. This works because
            // the select-all state sets it to Total.
            if (this._selectedCount <= 0)
            {
                MessageBox.Show("请选择需要签出的参会人员", "未选择人员", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定一键签出所选的参会人员？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            List<Attendee> attendees = new List<Attendee>();
            // With every page selected, all attendees are fetched again through the presenter.
            // Otherwise only the checked rows of the current page are taken, using their Tag.
            if (this.IsSelectAll())
            {
                using (new LoadingLayer("正在加载需要批量签到的参会人信息...", this.ParentForm, true))
                {
                    attendees = (await this._persenter.GetAllAttendees()).List.Cast<Attendee>().ToList();
                }
            }
            else
            {
                for (var i = 0; i < this.dgvAttendees.Rows.Count; i++)
                {
                    var row = this.dgvAttendees.Rows[i];
                    if ((bool)row.Cells[0].Value)
                    {
                        attendees.Add(row.Tag as Attendee);
                    }
                }
            }
            // The dialog does the check-out at the current check-point with direction "Out". Only
            // an OK result goes on to the result form and the sync.
            using var frm = new FrmBatchCheckin("批量签出", "正在进行批量签出", "已签出", ClientRuntimes.Settings.SelectedCheckPointId, "Out", attendees);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using var resultFrm = new FrmBatchCheckinResult(frm.SuccessList, frm.FailedList, this.ShowFields, CheckInModes.CheckOut);
            resultFrm.ShowDialog();
            using (new LoadingLayer("正在加载需要批量签到的参会人信息...", this.ParentForm, true))
            {
                // Check-in records are synced for the event before the page reloads, so the rows
                // just checked out can leave the list.
                await ModelContainer.GetComponent<Velraren.OnsiteClient.Model.Interfaces.IBventModel>().ExecuteCheckinRecordDataSyncAsync(ClientRuntimes.Settings.SelectedBventId);
            }

            // 刷新当前页
            this.RefreshCurrentPage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout with a 45 px toolbar row, a filling grid row and a 45 px
        /// bottom row that stays empty until the constructor adds the pager. Export saves to .xlsx
        /// through the dialog set up here.
        /// </summary>
        private void InitializeComponent()
        {
            var columnHeadersCellStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            var rowHeadersCellStyle = new DataGridViewCellStyle();
            var rowsCellStyle = new DataGridViewCellStyle();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.panelButtons = new Panel();
            this.btnBatchCheckout = new MouseEnterStyleExButton();
            this.btnSendNotice = new MouseEnterStyleExButton();
            this.ucSearchInput = new UcSearchInput();
            this.btnExport = new MouseEnterStyleExButton();
            this.lblStatus = new Label();
            this.panelTable = new AutoDrawBorderPanel();
            this.dgvAttendees = new DataGridViewEx();
            this.saveFileDialog = new SaveFileDialog();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((ISupportInitialize)this.dgvAttendees).BeginInit();
            this.SuspendLayout();
            // tableLayoutPanelMain
            this.tableLayoutPanelMain.BackColor = Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 1);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Margin = new Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
            this.tableLayoutPanelMain.Size = new Size(880, 580);
            this.tableLayoutPanelMain.TabIndex = 0;
            // panelButtons
            this.panelButtons.Controls.Add(this.btnBatchCheckout);
            this.panelButtons.Controls.Add(this.btnSendNotice);
            this.panelButtons.Controls.Add(this.ucSearchInput);
            this.panelButtons.Controls.Add(this.btnExport);
            this.panelButtons.Controls.Add(this.lblStatus);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Location = new Point(0, 0);
            this.panelButtons.Margin = new Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(880, 45);
            this.panelButtons.TabIndex = 0;
            // btnBatchCheckout
            this.btnBatchCheckout.ActionBehavior = null;
            this.btnBatchCheckout.ActionDataType = null;
            this.btnBatchCheckout.ActionDescription = null;
            this.btnBatchCheckout.ActionName = null;
            this.btnBatchCheckout.BackColor = Color.White;
            this.btnBatchCheckout.Cursor = Cursors.Hand;
            this.btnBatchCheckout.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnBatchCheckout.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnBatchCheckout.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnBatchCheckout.FlatStyle = FlatStyle.Flat;
            this.btnBatchCheckout.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBatchCheckout.ForeColor = Color.Black;
            this.btnBatchCheckout.IsOnlineOperation = false;
            this.btnBatchCheckout.Location = new Point(296, 11);
            this.btnBatchCheckout.Margin = new Padding(0);
            this.btnBatchCheckout.MouseEnterBackColor = Color.Empty;
            this.btnBatchCheckout.MouseEnterBackgroundImage = null;
            this.btnBatchCheckout.MouseEnterFont = null;
            this.btnBatchCheckout.MouseEnterForeColor = Color.Empty;
            this.btnBatchCheckout.Name = "btnBatchCheckout";
            this.btnBatchCheckout.NotSupportBackgroundImage = null;
            this.btnBatchCheckout.NotSupportFont = null;
            this.btnBatchCheckout.NotSupportForeColor = Color.Empty;
            this.btnBatchCheckout.NotSupportLanClientModel = false;
            this.btnBatchCheckout.NotSupportOfflineModel = false;
            this.btnBatchCheckout.NotSupportPartialClientModel = false;
            this.btnBatchCheckout.Selectable = false;
            this.btnBatchCheckout.Size = new Size(90, 30);
            this.btnBatchCheckout.TabIndex = 22;
            this.btnBatchCheckout.Text = "一键签出";
            this.btnBatchCheckout.ToolTipText = null;
            this.btnBatchCheckout.UseVisualStyleBackColor = false;
            this.btnBatchCheckout.Click += this.btnBatchCheckout_Click;
            // btnSendNotice
            this.btnSendNotice.ActionBehavior = null;
            this.btnSendNotice.ActionDataType = null;
            this.btnSendNotice.ActionDescription = null;
            this.btnSendNotice.ActionName = null;
            this.btnSendNotice.BackColor = Color.White;
            this.btnSendNotice.Cursor = Cursors.Hand;
            this.btnSendNotice.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnSendNotice.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnSendNotice.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnSendNotice.FlatStyle = FlatStyle.Flat;
            this.btnSendNotice.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSendNotice.ForeColor = Color.Black;
            this.btnSendNotice.IsOnlineOperation = false;
            this.btnSendNotice.Location = new Point(401, 11);
            this.btnSendNotice.Margin = new Padding(0);
            this.btnSendNotice.MouseEnterBackColor = Color.Empty;
            this.btnSendNotice.MouseEnterBackgroundImage = null;
            this.btnSendNotice.MouseEnterFont = null;
            this.btnSendNotice.MouseEnterForeColor = Color.Empty;
            this.btnSendNotice.Name = "btnSendNotice";
            this.btnSendNotice.NotSupportBackgroundImage = null;
            this.btnSendNotice.NotSupportFont = null;
            this.btnSendNotice.NotSupportForeColor = Color.Empty;
            this.btnSendNotice.NotSupportLanClientModel = false;
            this.btnSendNotice.NotSupportOfflineModel = false;
            this.btnSendNotice.NotSupportPartialClientModel = false;
            this.btnSendNotice.Selectable = false;
            this.btnSendNotice.Size = new Size(90, 30);
            this.btnSendNotice.TabIndex = 21;
            this.btnSendNotice.Text = "发通知";
            this.btnSendNotice.ToolTipText = null;
            this.btnSendNotice.UseVisualStyleBackColor = false;
            this.btnSendNotice.Click += this.btnSendNotice_Click;
            // ucSearchInput
            this.ucSearchInput.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ucSearchInput.BackColor = Color.Transparent;
            this.ucSearchInput.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.ucSearchInput.Location = new Point(710, 11);
            this.ucSearchInput.Margin = new Padding(0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new Size(140, 30);
            this.ucSearchInput.TabIndex = 20;
            this.ucSearchInput.TipColor = SystemColors.ButtonShadow;
            this.ucSearchInput.TipFont = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ucSearchInput.TipText = "搜索人员";
            this.ucSearchInput.TipWidth = 90;
            this.ucSearchInput.Search += this.ucSearchInput_Search;
            // btnExport
            this.btnExport.ActionBehavior = null;
            this.btnExport.ActionDataType = null;
            this.btnExport.ActionDescription = null;
            this.btnExport.ActionName = null;
            this.btnExport.BackColor = Color.White;
            this.btnExport.Cursor = Cursors.Hand;
            this.btnExport.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnExport.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnExport.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExport.ForeColor = Color.Black;
            this.btnExport.IsOnlineOperation = false;
            this.btnExport.Location = new Point(508, 11);
            this.btnExport.Margin = new Padding(0);
            this.btnExport.MouseEnterBackColor = Color.Empty;
            this.btnExport.MouseEnterBackgroundImage = null;
            this.btnExport.MouseEnterFont = null;
            this.btnExport.MouseEnterForeColor = Color.Empty;
            this.btnExport.Name = "btnExport";
            this.btnExport.NotSupportBackgroundImage = null;
            this.btnExport.NotSupportFont = null;
            this.btnExport.NotSupportForeColor = Color.Empty;
            this.btnExport.NotSupportLanClientModel = false;
            this.btnExport.NotSupportOfflineModel = false;
            this.btnExport.NotSupportPartialClientModel = false;
            this.btnExport.Selectable = false;
            this.btnExport.Size = new Size(90, 30);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "导出人员";
            this.btnExport.ToolTipText = null;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += this.btnExport_Click;
            // lblStatus
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = Color.FromArgb(206, 207, 211);
            this.lblStatus.Location = new Point(3, 27);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(59, 19);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "共200条";
            // panelTable
            this.panelTable.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = Color.FromArgb(227, 227, 227);
            this.panelTable.Controls.Add(this.dgvAttendees);
            this.panelTable.Dock = DockStyle.Fill;
            this.panelTable.Location = new Point(0, 45);
            this.panelTable.Margin = new Padding(0, 0, 30, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new Size(850, 490);
            this.panelTable.TabIndex = 1;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // dgvAttendees
            this.dgvAttendees.AllowUserToAddRows = false;
            this.dgvAttendees.AllowUserToDeleteRows = false;
            this.dgvAttendees.AllowUserToResizeColumns = false;
            this.dgvAttendees.AllowUserToResizeRows = false;
            this.dgvAttendees.BackgroundColor = Color.FromArgb(252, 252, 252);
            this.dgvAttendees.BorderStyle = BorderStyle.None;
            this.dgvAttendees.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvAttendees.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            columnHeadersCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            columnHeadersCellStyle.ForeColor = Color.FromArgb(127, 127, 127);
            columnHeadersCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            columnHeadersCellStyle.SelectionForeColor = Color.FromArgb(127, 127, 127);
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvAttendees.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dgvAttendees.ColumnHeadersHeight = 44;
            this.dgvAttendees.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            defaultCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvAttendees.DefaultCellStyle = defaultCellStyle;
            this.dgvAttendees.Dock = DockStyle.Fill;
            this.dgvAttendees.EnableAutoScaleWidth = true;
            this.dgvAttendees.EnableHeadersVisualStyles = false;
            this.dgvAttendees.GridColor = Color.FromArgb(236, 235, 240);
            this.dgvAttendees.IsSelectedAllPage = false;
            this.dgvAttendees.Location = new Point(0, 0);
            this.dgvAttendees.Margin = new Padding(0);
            this.dgvAttendees.MultiSelect = false;
            this.dgvAttendees.Name = "dgvAttendees";
            this.dgvAttendees.ReadOnly = true;
            this.dgvAttendees.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            rowHeadersCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeadersCellStyle.ForeColor = Color.Black;
            rowHeadersCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            rowHeadersCellStyle.SelectionForeColor = Color.Black;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvAttendees.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dgvAttendees.RowHeadersVisible = false;
            this.dgvAttendees.RowHeadersWidth = 50;
            this.dgvAttendees.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvAttendees.RowsDefaultCellStyle = rowsCellStyle;
            this.dgvAttendees.RowTemplate.Height = 44;
            this.dgvAttendees.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvAttendees.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttendees.ShowFirstRowTopHorizontalGrid = true;
            this.dgvAttendees.Size = new Size(850, 490);
            this.dgvAttendees.TabIndex = 0;
            this.dgvAttendees.CellValueChanged += this.dgvAttendees_CellValueChanged;
            // saveFileDialog
            this.saveFileDialog.DefaultExt = "*.xlsx";
            this.saveFileDialog.Filter = "excel文件|*.xlsx";
            // UcOnsiteAttendeeListView
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(0);
            this.Name = "UcOnsiteAttendeeListView";
            this.Size = new Size(880, 580);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.panelTable.ResumeLayout(false);
            ((ISupportInitialize)this.dgvAttendees).EndInit();
            this.ResumeLayout(false);
        }
    }
}
