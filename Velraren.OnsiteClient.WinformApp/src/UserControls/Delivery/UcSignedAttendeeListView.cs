/*
 * Shows one page at a time of attendees who have checked in or are still pending, backed by the
 * SignedAttendeesPersenter that this control creates and passes itself to. The presenter is driven
 * by the search box, search button, pager and export button, and hands each page back through
 * DoBindData. DoBindData fills the grid, updates the total and resizes the count label. The filter
 * state the presenter works from is held here in SearchQuery and SelectedAttendeeTypeIds. The
 * send-notice button loads the whole filtered list, trims and caps it, asks the presenter to save
 * a batch, then opens the web back office page for that batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public class UcSignedAttendeeListView : UcSupportPagingBase, IUcSignedAttendeeListView
    {
        /// <summary>
        /// Chosen in the constructor; when true, a check-in time column is inserted before the
        /// name, so every cell index in DoBindData shifts by one.
        /// </summary>
        public bool IsCheckinView { get; set; }
        public List<BventField> ShowFields { get; set; }
        public string SearchQuery { get; set; }
        /// <summary>
        /// Compared against "Access" to pick an entrance-time or check-in-time header; any other
        /// value gets the check-in wording.
        /// </summary>
        public string CheckInPointType { get; set; }

        private Dictionary<string, string> _AttendeeTypes;

        /// <summary>
        /// Setting a non-empty dictionary adds its display values to the category dropdown, and
        /// setting null or empty clears the dropdown; the keys are the ids later written to
        /// SelectedAttendeeTypeIds.
        /// </summary>
        public Dictionary<string, string> AttendeeTypes
        {
            get => _AttendeeTypes;
            set
            {
                this._AttendeeTypes = value;
                if (value != null && value.Any())
                {
                    this.SafeRunMethod(() =>
                    {
                        this.cbxAttendeeType.Items.AddRange(value.Values.ToArray());
                    });
                }
                else
                {
                    this.SafeRunMethod(() =>
                    {
                        this.cbxAttendeeType.Items.Clear();
                    });
                }
            }
        }

        /// <summary>
        /// Set only by cbxAttendeeType_CheckBoxCheckedChanged; null until a category box is first
        /// toggled.
        /// </summary>
        public List<string> SelectedAttendeeTypeIds { get; set; }

        private readonly SignedAttendeesPersenter _persenter;
        private readonly UcPageMove _ucPageMove;

        public UcSignedAttendeeListView(bool isCheckinView, string checkInPointType)
        {
            this.InitializeComponent();

            this.CheckInPointType = checkInPointType;
            this.IsCheckinView = isCheckinView;

            _persenter = new SignedAttendeesPersenter(this);
            // The notice button stays visible only when the event is not a LightEvent, the user is
            // not a clerk, and the event is either not a master event or is an exhibition.
            if (ClientRuntimes.Settings.SelectedBvent.RelationType == "LightEvent"
                || ClientRuntimes.IsClerk() || (ClientRuntimes.Settings.SelectedBvent.IsMaster && ClientRuntimes.Settings.SelectedBvent.IndustryType != IndustryType.Exhibition.Code))
            {
                this.btnSendNotice.Visible = false;
            }

            // CurrentView = this ties the pager's buttons to this control's paging base class;
            // RefreshPageMove is called again after each bind because Total changes.
            _ucPageMove = new UcPageMove() { CurrentView = this, Anchor = AnchorStyles.None };
            _ucPageMove.RefreshPageMove();

            // The designer gives tableLayoutPanelMain three rows and fills only the first two, so
            // the pager lands in the empty 45-pixel bottom row.
            this.tableLayoutPanelMain.Controls.Add(_ucPageMove);

            // Wired here rather than in the designer code, which wires only the Search event.
            this.ucSearchInput.LostFocus += this.TtbSearch_LostFocus;
        }

        /// <summary>
        /// Reloads the current page, so the search text, category filter and page position all stay
        /// as they are.
        /// </summary>
        public void RefreshView()
        {
            base.RefreshCurrentPage();
        }

        #region 事件相关方法

        private void UcSignedAttendeeListView_Load(object sender, EventArgs e)
        {
            this.ucSearchInput.TipText = ResourceVisitor.GetString("AttendeeList_Tips_SearchAttendee", "搜索人员");
            this.btnExport.Text = ResourceVisitor.GetString("System_Btn_Export", "导出人员");
            this.btnSendNotice.Text = ResourceVisitor.GetString("System_Btn_SendNotice", "发送通知");

            // Runs on Load rather than in the constructor, after the localised button texts above
            // are set.
            this._persenter.InitView();
        }

        protected override void DoBindData(object entites)
        {
            this.SafeRunMethod(async () =>
            {
                this.dgvAttendees.Rows.Clear();
                // Anything other than a paged body of AttendeeWithCheckinTimeViewModel, or a body
                // with a null list, becomes an empty list, so the grid is cleared and the total
                // drops to 0.
                var attendeesWithCheckinTime = (entites as PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>)?.List?
                .ToList() ?? new List<AttendeeWithCheckinTimeViewModel>();

                var attendees = new List<Attendee>();
                // The view models go to the binder as Attendee, but they stay the same objects,
                // which is why row.Tag can be cast back to the view model below.
                attendeesWithCheckinTime.ForEach(p => attendees.Add(p));

                this.Total = (entites as PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>)?.TotalCount ?? 0;
                this._ucPageMove.RefreshPageMove();

                var bind = new AttendeeListDataBinder(this.dgvAttendees, attendees, ShowFields);

                if (this.IsCheckinView)
                {
                    var name = this.CheckInPointType == "Access"
                        ? ResourceVisitor.GetString("AttendeeList_Header_FirstEntranceTime", "首次入场时间")
                        : ResourceVisitor.GetString("AttendeeList_Header_FirstCheckinTime", "首次签到时间");
                    // Inserted at index 0, which is why the name is written to cell 1 in the
                    // check-in view and to cell 0 otherwise.
                    bind.AddSpecColumn(0, this.DgvColumn("colCheckInTime", name, 200), "");
                }

                await bind.Bind();

                // After the binder has built the rows, the first cells are overwritten with the
                // formatted first check-in time and the full name, and each row is matched back to
                // its source item by AttendeeId.
                for (var i = 0; i < this.dgvAttendees.Rows.Count; i++)
                {
                    var row = this.dgvAttendees.Rows[i];
                    var attendee = (AttendeeWithCheckinTimeViewModel)row.Tag;
                    var attendeeWithCheckinTime = attendeesWithCheckinTime.FirstOrDefault(
                        p => p.AttendeeId == attendee.AttendeeId);

                    if (this.IsCheckinView)
                    {
                        row.Cells[0].Value = attendeeWithCheckinTime.FirstCheckinTime?.ToString("yyyy/MM/dd HH:mm:ss");
                        row.Cells[1].Value = attendee.FullName;
                    }
                    else
                    {
                        row.Cells[0].Value = attendee.FullName;
                    }
                }

                // AutoSize is turned on briefly to measure the text, then switched off so the
                // width can be fixed at the measured width plus 45 while the old height is kept;
                // text measuring 60 px gives a 105 px label.
                var originHeight = this.lblStatus.Height;

                this.lblStatus.AutoSize = true;
                this.lblStatus.Text = "";
                this.lblStatus.Text =  string.Format(ResourceVisitor.GetString("System_ListView_TotalCount", "共 {0} 条"), this.Total);
                var width = this.lblStatus.Width + 45;
                lblStatus.AutoSize = false;
                this.lblStatus.Size = new Size(width, originHeight);
            });
        }

        /// <summary>
        /// Columns built here are frozen, read-only and not sortable, so a user cannot move or sort
        /// the inserted time column.
        /// </summary>
        private DataGridViewTextBoxColumn DgvColumn(string name, string title, int width = 120)
        {
            return new DataGridViewTextBoxColumn()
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
            SearchQuery = this.ucSearchInput.Text.Trim();
            // Paging restarts at the first page so that the new query is never applied to a page
            // number from the old result set.
            await this._persenter.MoveToFirstAsync();
        }

        /// <summary>
        /// Acts only when the box is left blank and the stored query was not blank; it then clears
        /// SearchQuery and reloads from page one.
        /// </summary>
        private async void TtbSearch_LostFocus(object sender, EventArgs e)
        {
            var searchText = this.ucSearchInput.Text.Trim();
            if (!string.IsNullOrWhiteSpace(this.ucSearchInput.Text)) return;
            if (searchText == SearchQuery) return;

            SearchQuery = searchText;
            await this._persenter.MoveToFirstAsync();
        }

        private async void btnExport_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog does nothing; otherwise the loading layer stays up until the
            // export call completes and is removed when the using block ends.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Exporting", "正在导出签到记录..."), this))
                {
                    var config = await _persenter.ExportAsync(saveFileDialog.FileName);
                    if (config)
                    {
                        MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_ExportSuccessful", "导出成功"), "");
                    }
                }

            }
        }

        private async void btnSendNotice_Click(object sender, EventArgs e)
        {
            // Used only in the no-data message, to name the checked-in or pending group.
            var whoName = this.IsCheckinView ? "已签到参会个人" : "待签到参会个人";
            List<AttendeeWithCheckinTimeViewModel> attendees = null;
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), this))
            {
                // Loads the full filtered list rather than the current page, because every
                // matching attendee gets the notice.
                attendees = await _persenter.GetExportAttendees(this.IsCheckinView);
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType == IndustryType.Exhibition.Code)
                {
                    // For exhibitions, exhibitor members are left out; the role code is converted
                    // to long to compare with AttendeeRole.
                    var memberRole = Convert.ToInt64(AttendeeRole.ExhibitorMember.Code);
                    attendees = attendees.AsEnumerable().Where(p => p.AttendeeRole != memberRole).ToList();
                }

                if (attendees.IsEmpty())
                {
                    MessageBox.Show("没有" + whoName + "的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning inside the using block still removes the loading layer.
                    return;
                }
            }

            // The cap is checked after the exhibitor filter, so 520 loaded with 30 exhibitor
            // members (490 left) still passes.
            if (attendees.Count > 500)
            {
                MessageBox.Show("发送人数不能超过500", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBoxEx.ShowQuestion(string.Format(ResourceVisitor.GetString("AttendeeList_Tips_SendNotification", "您将给该签到点共计{0}人发送通知"), attendees.Count), "")
                == DialogResult.OK)
            {
                try
                {
                    string batchId = await _persenter.SaveSmsSendParamAsync(attendees.Select(p => p.AttendeeId).ToList());
                    if (!batchId.IsNullOrWhiteSpace())
                    {
                        // The returned text is a JSON string literal, so it is deserialized to
                        // strip the quotes; blank text skips this and fails the check below.
                        batchId = JsonConvert.DeserializeObject<string>(batchId);
                    }

                    if (batchId.IsNullOrWhiteSpace())
                    {
                        MessageBox.Show("操作失败，请重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    var webAuthCode = await _persenter.GetWebAuthCodeAsync();
                    // Exhibitions get an extra srcType=Expo query parameter, giving
                    // ...sendMessage?srcType=Expo&bventId=...; other events go straight to
                    // bventId.
                    var uri = ClientRuntimes.Settings.SelectedBvent.IndustryType == "Exhibition" ? "srcType=Expo&" : "";
                    var url = "home/bventManage/bvent/" + ClientRuntimes.Settings.SelectedBventId +
                              "/attendees/attendees/sendMessage?" +
                              uri +
                              "bventId=" + ClientRuntimes.Settings.SelectedBventId +
                              "&isSearchAllBvent=false&batchid=" + batchId;

                    // The relative path is wrapped with the web auth code into a back-office
                    // redirect URL; a false return means no browser could be opened.
                    bool isExistBrowser = HttpHelper.OpenUrl(HttpHelper.BuildBventSiteRedirectUrl(webAuthCode, url ?? ""));

                    if (!isExistBrowser)
                    {
                        MessageBoxEx.ShowWarning("请设置默认浏览器", "");
                    }

                }
                catch (Exception exception)
                {
                    this.ShowError(exception.Message, "错误");
                }
            }
        }

        /// <summary>
        /// Maps each checked display text back to its key in AttendeeTypes; if two categories share
        /// a text, the first key found is used. This handler only stores the ids and does not
        /// reload the list.
        /// </summary>
        private void cbxAttendeeType_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            var ids = new List<string>();
            foreach (CheckBoxComboBoxItem item in this.cbxAttendeeType.CheckBoxItems)
            {
                if (item.Checked && this.AttendeeTypes.ContainsValue(item.Text))
                {
                    var attendeeType = this.AttendeeTypes.FirstOrDefault(x => x.Value == item.Text);
                    ids.Add(attendeeType.Key);
                }
            }

            SelectedAttendeeTypeIds = ids;
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            // Same as pressing search in the input box: the trimmed text is stored and paging
            // restarts at page one.
            SearchQuery = this.ucSearchInput.Text.Trim();
            await this._persenter.MoveToFirstAsync();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            CheckBoxProperties checkBoxProperties1 = new CheckBoxProperties();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.tableLayoutPanelMain = new AutoDrawBorderTableLayoutPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnSearch = new MouseEnterStyleExButton();
            this.ucSearchInput = new UcSearchInput();
            this.cbxAttendeeType = new CheckBoxComboBox();
            this.btnExport = new MouseEnterStyleExButton();
            this.btnSendNotice = new MouseEnterStyleExButton();
            this.lblStatus = new Label();
            this.panelTable = new AutoDrawBorderPanel();
            this.dgvAttendees = new DataGridViewEx();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendees)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelTable, 0, 1);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Margin = new Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanelMain.Size = new Size(880, 580);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(880, 45);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSearch);
            this.flowLayoutPanel1.Controls.Add(this.ucSearchInput);
            this.flowLayoutPanel1.Controls.Add(this.cbxAttendeeType);
            this.flowLayoutPanel1.Controls.Add(this.btnExport);
            this.flowLayoutPanel1.Controls.Add(this.btnSendNotice);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(160, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(720, 45);
            this.flowLayoutPanel1.TabIndex = 24;
            // 
            // btnSearch
            // 
            this.btnSearch.ActionBehavior = null;
            this.btnSearch.ActionDataType = null;
            this.btnSearch.ActionDescription = null;
            this.btnSearch.ActionName = null;
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.AutoSize = true;
            this.btnSearch.BackColor = Color.White;
            this.btnSearch.Cursor = Cursors.Hand;
            this.btnSearch.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnSearch.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = Color.Black;
            this.btnSearch.IsOnlineOperation = false;
            this.btnSearch.Location = new Point(652, 6);
            this.btnSearch.Margin = new Padding(0, 6, 10, 0);
            this.btnSearch.MouseEnterBackColor = Color.Empty;
            this.btnSearch.MouseEnterBackgroundImage = null;
            this.btnSearch.MouseEnterFont = null;
            this.btnSearch.MouseEnterForeColor = Color.Empty;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NotSupportBackgroundImage = null;
            this.btnSearch.NotSupportFont = null;
            this.btnSearch.NotSupportForeColor = Color.Empty;
            this.btnSearch.NotSupportLanClientModel = false;
            this.btnSearch.NotSupportOfflineModel = false;
            this.btnSearch.NotSupportPartialClientModel = false;
            this.btnSearch.Selectable = false;
            this.btnSearch.Size = new Size(58, 32);
            this.btnSearch.TabIndex = 24;
            this.btnSearch.Text = "搜索";
            this.btnSearch.ToolTipText = null;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ucSearchInput
            // 
            this.ucSearchInput.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ucSearchInput.BackColor = Color.Transparent;
            this.ucSearchInput.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ucSearchInput.Location = new Point(443, 6);
            this.ucSearchInput.Margin = new Padding(0, 6, 10, 0);
            this.ucSearchInput.Name = "ucSearchInput";
            this.ucSearchInput.Size = new Size(199, 32);
            this.ucSearchInput.TabIndex = 19;
            this.ucSearchInput.TipColor = SystemColors.ButtonShadow;
            this.ucSearchInput.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ucSearchInput.TipText = "搜索人员";
            this.ucSearchInput.TipWidth = 90;
            this.ucSearchInput.Search += new System.EventHandler<SearchEventArgs>(this.ucSearchInput_Search);
            // 
            // cbxAttendeeType
            // 
            checkBoxProperties1.ForeColor = SystemColors.ControlText;
            this.cbxAttendeeType.CheckBoxProperties = checkBoxProperties1;
            this.cbxAttendeeType.DisplayMemberSingleItem = "";
            this.cbxAttendeeType.DrawMode = DrawMode.OwnerDrawVariable;
            this.cbxAttendeeType.FormattingEnabled = true;
            this.cbxAttendeeType.Location = new Point(305, 10);
            this.cbxAttendeeType.Margin = new Padding(0, 10, 10, 0);
            this.cbxAttendeeType.Name = "cbxAttendeeType";
            this.cbxAttendeeType.Size = new Size(128, 24);
            this.cbxAttendeeType.TabIndex = 23;
            this.cbxAttendeeType.Text = "请选择参会人类别";
            this.cbxAttendeeType.CheckBoxCheckedChanged += new EventHandler(this.cbxAttendeeType_CheckBoxCheckedChanged);
            // 
            // btnExport
            // 
            this.btnExport.ActionBehavior = null;
            this.btnExport.ActionDataType = null;
            this.btnExport.ActionDescription = null;
            this.btnExport.ActionName = null;
            this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExport.AutoSize = true;
            this.btnExport.BackColor = Color.White;
            this.btnExport.Cursor = Cursors.Hand;
            this.btnExport.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnExport.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnExport.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExport.ForeColor = Color.Black;
            this.btnExport.IsOnlineOperation = false;
            this.btnExport.Location = new Point(210, 6);
            this.btnExport.Margin = new Padding(0, 6, 10, 0);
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
            this.btnExport.Size = new Size(85, 32);
            this.btnExport.TabIndex = 18;
            this.btnExport.Text = "导出人员";
            this.btnExport.ToolTipText = null;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnSendNotice
            // 
            this.btnSendNotice.ActionBehavior = null;
            this.btnSendNotice.ActionDataType = null;
            this.btnSendNotice.ActionDescription = null;
            this.btnSendNotice.ActionName = null;
            this.btnSendNotice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSendNotice.AutoSize = true;
            this.btnSendNotice.BackColor = Color.White;
            this.btnSendNotice.Cursor = Cursors.Hand;
            this.btnSendNotice.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnSendNotice.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnSendNotice.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnSendNotice.FlatStyle = FlatStyle.Flat;
            this.btnSendNotice.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSendNotice.ForeColor = Color.Black;
            this.btnSendNotice.IsOnlineOperation = false;
            this.btnSendNotice.Location = new Point(115, 6);
            this.btnSendNotice.Margin = new Padding(0, 6, 10, 0);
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
            this.btnSendNotice.Size = new Size(85, 32);
            this.btnSendNotice.TabIndex = 22;
            this.btnSendNotice.Text = "发通知";
            this.btnSendNotice.ToolTipText = null;
            this.btnSendNotice.UseVisualStyleBackColor = false;
            this.btnSendNotice.Click += new EventHandler(this.btnSendNotice_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = Color.FromArgb(206, 207, 211);
            this.lblStatus.Location = new Point(3, 15);
            this.lblStatus.Margin = new Padding(3, 15, 3, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(53, 17);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "共200条";
            // 
            // panelTable
            // 
            this.panelTable.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.panelTable.BorderColor = Color.FromArgb(227, 227, 227);
            this.panelTable.Controls.Add(this.dgvAttendees);
            this.panelTable.Dock = DockStyle.Fill;
            this.panelTable.Location = new Point(0, 45);
            this.panelTable.Margin = new Padding(0, 0, 10, 0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new Size(870, 490);
            this.panelTable.TabIndex = 3;
            this.panelTable.ViewImage = null;
            this.panelTable.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // dgvAttendees
            // 
            this.dgvAttendees.AllowUserToAddRows = false;
            this.dgvAttendees.AllowUserToDeleteRows = false;
            this.dgvAttendees.AllowUserToResizeColumns = false;
            this.dgvAttendees.AllowUserToResizeRows = false;
            this.dgvAttendees.BackgroundColor = Color.FromArgb(252, 252, 252);
            this.dgvAttendees.BorderStyle = BorderStyle.None;
            this.dgvAttendees.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvAttendees.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(127, 127, 127);
            this.dgvAttendees.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAttendees.ColumnHeadersHeight = 44;
            this.dgvAttendees.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvAttendees.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAttendees.Dock = DockStyle.Fill;
            this.dgvAttendees.EnableAutoScaleWidth = true;
            this.dgvAttendees.EnableHeadersVisualStyles = false;
            this.dgvAttendees.GridColor = Color.FromArgb(236, 235, 240);
            this.dgvAttendees.IsSelectedAllPage = false;
            this.dgvAttendees.Location = new Point(0, 0);
            this.dgvAttendees.Margin = new Padding(2);
            this.dgvAttendees.MultiSelect = false;
            this.dgvAttendees.Name = "dgvAttendees";
            this.dgvAttendees.ReadOnly = true;
            this.dgvAttendees.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(252, 252, 252);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvAttendees.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAttendees.RowHeadersVisible = false;
            this.dgvAttendees.RowHeadersWidth = 50;
            this.dgvAttendees.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(127, 127, 127);
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(127, 127, 127);
            this.dgvAttendees.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAttendees.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(252, 252, 252);
            this.dgvAttendees.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvAttendees.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dgvAttendees.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(252, 252, 252);
            this.dgvAttendees.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgvAttendees.RowTemplate.Height = 44;
            this.dgvAttendees.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvAttendees.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttendees.ShowFirstRowTopHorizontalGrid = true;
            this.dgvAttendees.Size = new Size(870, 490);
            this.dgvAttendees.TabIndex = 10;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xlsx";
            this.saveFileDialog.Filter = "excel文件|*.xlsx";
            // 
            // UcSignedAttendeeListView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(0);
            this.Name = "UcSignedAttendeeListView";
            this.Size = new Size(880, 580);
            this.Load += new EventHandler(this.UcSignedAttendeeListView_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttendees)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private AutoDrawBorderTableLayoutPanel tableLayoutPanelMain;
        private Label lblStatus;
        private AutoDrawBorderPanel panelTable;
        private SaveFileDialog saveFileDialog;
        private FlowLayoutPanel flowLayoutPanel1;
        private UcSearchInput ucSearchInput;
        private MouseEnterStyleExButton btnExport;
        private MouseEnterStyleExButton btnSendNotice;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Rows are rebuilt on every bind, and each row's Tag holds the attendee view model that
        /// DoBindData reads back.
        /// </summary>
        private DataGridViewEx dgvAttendees;
        /// <summary>
        /// Its items are filled by the AttendeeTypes setter, and checking a box raises the handler
        /// that rebuilds SelectedAttendeeTypeIds.
        /// </summary>
        private CheckBoxComboBox cbxAttendeeType;
        private MouseEnterStyleExButton btnSearch;
    }
}
