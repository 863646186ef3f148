/*
 * Builds and fills the attendee grid for the list view. The constructors wire up the presenter,
 * the paging control and the check-all event. Load decides whether the session picker is shown and
 * which sub-event id the view starts with. When the presenter delivers a page, DoBindData rebuilds
 * the columns through RenderView on the first page, then adds one row per attendee. Cell values go
 * in by position in the exact order RenderView created the columns; each row's tick is restored
 * from the selection state and the row is tagged with its attendee.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class SubUcAttendeeListView : UcAttendeeListView
    {
        /// <summary>
        /// Field names skipped among the configurable ShowFields while status fields are hidden.
        /// </summary>
        private readonly string[] NotShowStatus = new[] { "Mobile", "Status", "PayStatus", "AuditStatus" };

        /// <summary>
        /// Resolved from the model container at construction and used to turn purchase intention
        /// values into readable paths.
        /// </summary>
        private readonly IAttendeeModel AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();

        private readonly Presenters.AttendeeListPersenter _persenter;

        /// <summary>
        /// Created in Load for the sub-event id the view starts with.
        /// </summary>
        private IBventImageVisitor imgVisitor;

        /// <summary>
        /// Paging control placed in the bottom row of the main table layout.
        /// </summary>
        private readonly UcPageMove _ucPageMove;

        /// <summary>
        /// Last search text that reset the selection; each new search is compared against it.
        /// </summary>
        private string _latestSearchQuery;

        /// <summary>
        /// Ids the user unticked while select-all mode is on; not consulted in explicit mode.
        /// </summary>
        private HashSet<string> UnSelectedAttendeeIds = new HashSet<string>();

        /// <summary>
        /// Attendees ticked in explicit mode, kept across page changes and matched by AttendeeId.
        /// </summary>
        private List<Attendee> SelectedAttendees = new List<Attendee>();

        /// <summary>
        /// Maps straight to the search box text, so setting it changes what the user sees.
        /// </summary>
        public override string SearchQuery
        {
            get { return ucSearchInput.Text; }
            set { ucSearchInput.Text = value; }
        }

        /// <summary>
        /// Always reports true. Assignments still reach the base class but never change the value
        /// read here.
        /// </summary>
        public override bool UseCondition
        {
            get { return true; }
            set { base.UseCondition = value; }
        }

        /// <summary>
        /// Id of the session to query: MergeBventId for the All entry, otherwise a sub-event id or
        /// the selected event's own id.
        /// </summary>
        public override string SelectedSubBventId { get; set; }

        /// <summary>
        /// Read at the end of DoBindData to show or hide the view-link column.
        /// </summary>
        public bool IsShowViewDetailLink { get; set; } = true;

        public SubUcAttendeeListView(bool notPadding = false)
        {
            // InitializeComponent must run first because everything below uses the designer
            // controls.
            InitializeComponent();
            _persenter = new Presenters.AttendeeListPersenter(this);
            // Removes the designer's 30-pixel side margins from the status bar and the grid panel.
            if (notPadding)
            {
                panelSelectStatus.Margin = new Padding(0);
                panelTable.Margin = new Padding(0);
            }
            _ucPageMove = new UcPageMove()
            {
                CurrentView = this,
                Anchor = AnchorStyles.None,
            };
            // Row 2 is the 75-pixel bottom row of the table layout.
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);

            // Toggling the header check-all switches the selection mode.
            colSelect.CheckAllStateChanged += ColSelect_CheckAllStateChanged;

            // cbBvent_DrawItem reads the item property named by DisplayMember, so it must be set
            // before any item is drawn.
            cbBvent.DisplayMember = "Title";
            cbBvent.ValueMember = "Id";

        }

        public SubUcAttendeeListView(AttendeeExhibitionFilters filter, bool notPadding = false)
        {
            InitializeComponent();
            // The filter is assigned before the presenter is built, so it is already set when the
            // presenter receives this view.
            this.ExhibitionAttendeeFilter = filter;
            _persenter = new Presenters.AttendeeListPersenter(this);
            if (notPadding)
            {
                panelSelectStatus.Margin = new Padding(0);
                panelTable.Margin = new Padding(0);
            }
            _ucPageMove = new UcPageMove()
            {
                CurrentView = this,
                Anchor = AnchorStyles.None,
            };
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);

            colSelect.CheckAllStateChanged += ColSelect_CheckAllStateChanged;

            cbBvent.DisplayMember = "Title";
            cbBvent.ValueMember = "Id";

        }

        private void SubUcAttendeeListView_Load(object sender, EventArgs e)
        {
            // The session picker appears only for a master event outside the observer and
            // ticket-total views. Every other case uses the selected event's id directly.
            if (ClientRuntimes.Settings.SelectedBvent.IsMaster && ExhibitionAttendeeFilter != AttendeeExhibitionFilters.event_observer && ExhibitionAttendeeFilter != AttendeeExhibitionFilters.total_tickets)
            {
                flowPanelBvents.Visible = true;
                flowPanelBvents.Location = new System.Drawing.Point(0, 5);
                lblEvents.Text = Velraren.OnsiteClient.AppInfrastructure.Resource.ResourceVisitor.GetString("DataManage_Title_SelectBvent", "同期活动");
                // The panel width is the label's measured width plus the combo plus 20 pixels. The
                // status label is then moved just right of the panel.
                var labWidth = UIHelper.GetLableWidth(lblEvents) + cbBvent.Width;
                flowPanelBvents.Width = labWidth + 20;
                lblSelectStatus.Location = new System.Drawing.Point(flowPanelBvents.Width, 13);
                BindBventList();
                // Selecting index 0 picks the All entry. SelectedIndexChanged sets
                // SelectedSubBventId to MergeBventId before its first await, so that id is already
                // in place when the image visitor is created below.
                cbBvent.SelectedIndex = 0;
                // The timer rebuilds the picker whenever its item count stops matching the
                // sub-event list plus the All entry.
                timerBvent.Enabled = true;
            }
            else
            {
                SelectedSubBventId = ClientRuntimes.Settings.SelectedBventId;
            }
            imgVisitor = BventImageVisitorFactory.GetEventImageVisitor(SelectedSubBventId);

            lblScreen.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            btnResetCondition.Text = ResourceVisitor.GetString("System_ListView_QueryReset", "清空");
            ucSearchInput.TipText = ResourceVisitor.GetString("AttendeeListView_SearchTips", "搜索参会人手机号/邮箱/公司");
            colFullName.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("FullName");
            // Draws the initial counter before any data arrives.
            RefreshSelectStatusInfo();
        }

        public void AddNotFoundResult()
        {
            // The not-found view fills the table panel and is brought in front of the grid,
            // covering it.
            var tmp = new UcSearchAttendeeNotFoundView() { Name = "ucNotFound", Dock = DockStyle.Fill };
            this.panelTable.Controls.Add(tmp);
            tmp.BringToFront();
        }

        public void RemoveNotFoundResult()
        {
            // ToList takes a snapshot so removing controls doesn't change the collection being
            // enumerated, and every copy is removed.
            foreach (var item in panelTable.Controls.OfType<UcSearchAttendeeNotFoundView>().ToList())
            {
                this.panelTable.Controls.Remove(item);
            }
        }

        /// <summary>
        /// Rebuilds all grid columns, with the set chosen by notShowStatus and
        /// ExhibitionAttendeeFilter. DoBindData adds values by position, so any column added,
        /// removed or moved here must be matched there in the same order.
        /// </summary>
        public void RenderView(bool notShowStatus)
        {
            this.dgvAttendeeList.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle()
            {
                Font = Builtin.GridHeaderFont
            };
            // After clearing, the three designer columns (tick, view link, name) are re-added
            // first. All others come from GetColumn with the next index and a width.
            this.dgvAttendeeList.Columns.Clear();
            this.dgvAttendeeList.Columns.Add(colSelect);
            this.dgvAttendeeList.Columns.Add(colAction);
            this.dgvAttendeeList.Columns.Add(colFullName);
            // The ticket-total view has a fixed column set with no configurable fields.
            if (ExhibitionAttendeeFilter == AttendeeExhibitionFilters.total_tickets)
            {
                this.dgvAttendeeList.Columns.Add(GetColumn("Company", this.dgvAttendeeList.Columns.Count, 150));
                this.dgvAttendeeList.Columns.Add(GetColumn("Position", this.dgvAttendeeList.Columns.Count, 150));
                this.dgvAttendeeList.Columns.Add(GetColumn("Mobile", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("Email", this.dgvAttendeeList.Columns.Count, 150));
                this.dgvAttendeeList.Columns.Add(GetColumn("AttendStatus", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("CheckinStatus", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("PrintStatus", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("PrintCount", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("RFIDStatus", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("CheckinCode", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("RfidCode", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("CheckinTime", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("AttendedTime", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("CreatedDate", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("AuditStatus", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("AvatarFaceSyncStatus", this.dgvAttendeeList.Columns.Count, 200));
            }
            else
            {
                // The observer view drops Company and, after the certificate column, shows booth
                // number and organisation name instead of attendee type.
                if (ExhibitionAttendeeFilter != AttendeeExhibitionFilters.event_observer)
                {
                    this.dgvAttendeeList.Columns.Add(GetColumn("Company", this.dgvAttendeeList.Columns.Count, 150));
                }
                this.dgvAttendeeList.Columns.Add(GetColumn("Mobile", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("RecipientNumber", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("CertificateStatus", this.dgvAttendeeList.Columns.Count, 200));
                if (ExhibitionAttendeeFilter == AttendeeExhibitionFilters.event_observer)
                {
                    this.dgvAttendeeList.Columns.Add(GetColumn("AttendeeOrganizationBoothNumber", this.dgvAttendeeList.Columns.Count, 200));
                    this.dgvAttendeeList.Columns.Add(GetColumn("AttendeeOrganizationName", this.dgvAttendeeList.Columns.Count, 200));
                }
                else
                {
                    this.dgvAttendeeList.Columns.Add(GetColumn("AttendeeTypeName", this.dgvAttendeeList.Columns.Count, 200));
                }
                // The attend-status column is left out for light events, and DoBindData skips that
                // value under the same condition.
                if (!ClientRuntimes.Settings.IsLightBvent)
                {
                    this.dgvAttendeeList.Columns.Add(GetColumn("AttendStatus", this.dgvAttendeeList.Columns.Count, 100));
                }
                this.dgvAttendeeList.Columns.Add(GetColumn("CheckinStatus", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("CheckinCode", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("PrintStatus", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("PrintCount", this.dgvAttendeeList.Columns.Count, 100));
                this.dgvAttendeeList.Columns.Add(GetColumn("RFIDStatus", this.dgvAttendeeList.Columns.Count, 100));
                if (!ShowFields.IsEmpty())
                {
                    // Configurable fields follow the fixed status columns. Observer columns use
                    // the field's display name as header, and an observer Email field is followed
                    // by the organisation's contact phone and email.
                    foreach (var field in ShowFields)
                    {
                        if (notShowStatus && NotShowStatus.Contains(field.FieldName))
                            continue;
                        if (ExhibitionAttendeeFilter == AttendeeExhibitionFilters.event_observer)
                        {
                            this.dgvAttendeeList.Columns.Add(GetColumn(field.FieldName, field.DisplayName, this.dgvAttendeeList.Columns.Count, 200));
                        }
                        else
                        {
                            this.dgvAttendeeList.Columns.Add(GetColumn(field.FieldName, this.dgvAttendeeList.Columns.Count, 200));
                        }
                        if (field.FieldName == "Email" && ExhibitionAttendeeFilter == AttendeeExhibitionFilters.event_observer)
                        {
                            this.dgvAttendeeList.Columns.Add(GetColumn("AttendeeOrganizationContactsPhone", this.dgvAttendeeList.Columns.Count, 200));
                            this.dgvAttendeeList.Columns.Add(GetColumn("AttendeeOrganizationContactsEmail", this.dgvAttendeeList.Columns.Count, 200));
                        }
                    }
                }
                this.dgvAttendeeList.Columns.Add(GetColumn("RfidCode", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("CheckinTime", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("AttendedTime", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("AttendeeRole", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("CreatedDate", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("TicketName", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("ReceptionStatus", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("InvitationCode", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("DataSources", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("DistributionCode", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("DistributionName", this.dgvAttendeeList.Columns.Count, 200));
                // PayStatus and AuditStatus are added only when status fields are shown, matching
                // the two values DoBindData adds in that case.
                if (!notShowStatus)
                {
                    this.dgvAttendeeList.Columns.Add(GetColumn("PayStatus", this.dgvAttendeeList.Columns.Count, 200));
                    this.dgvAttendeeList.Columns.Add(GetColumn("AuditStatus", this.dgvAttendeeList.Columns.Count, 200));
                }
                this.dgvAttendeeList.Columns.Add(GetColumn("AvatarFaceSyncStatus", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("InviteName", this.dgvAttendeeList.Columns.Count, 200));
                this.dgvAttendeeList.Columns.Add(GetColumn("OrderPayWay", this.dgvAttendeeList.Columns.Count, 200));
            }
        }

        /// <summary>
        /// Receives one page of results. It runs as async void, so rows after an awaited
        /// purchase-intention lookup are added only once that lookup completes.
        /// </summary>
        protected override async void DoBindData(object entites)
        {
            RemoveNotFoundResult();
            // Status fields are hidden for a master event viewing the merged All session. This one
            // flag drives both the columns and the values, keeping them aligned.
            var showNormalStatus = ClientRuntimes.Settings.SelectedBvent.IsMaster && SelectedSubBventId == AppInfrastructure.Constants.EventConstant.MergeBventId;
            // Columns are rebuilt only when CurrentPageIndex is at most 1; later pages reuse them.
            if (CurrentPageIndex <= 1)
            {
                RenderView(showNormalStatus);
            }
            this.dgvAttendeeList.Rows.Clear();
            var currentPageResult = entites as Entity.PaginatedItemsBody<Attendee>;
            // A missing body or list is treated as an empty page, and Total falls back to 0.
            var results = currentPageResult?.List?.ToList() ?? new List<Attendee>();
            Total = currentPageResult?.TotalCount ?? 0;
            _ucPageMove.RefreshPageMove();
            // Green used to mark completed states.
            var statusColor = Color.FromArgb(31, 185, 74);
            // An empty page shows the not-found overlay and refreshes the counter before returning.
            if (results.Count <= 0)
            {
                AddNotFoundResult();
                RefreshSelectStatusInfo();
                return;
            }
            foreach (var attendee in results)
            {
                // The tick is restored from the selection model, so an attendee ticked earlier
                // comes back ticked when its page is shown again.
                var selected = false;
                if (IsSelectedAllPage)
                    selected = !UnSelectedAttendeeIds.Contains(attendee.AttendeeId);
                else
                    selected = SelectedAttendees.Exists(x => x.AttendeeId == attendee.AttendeeId);
                // Ticket-total rows use their own fixed value order and move on to the next
                // attendee right after colouring.
                if (ExhibitionAttendeeFilter == AttendeeExhibitionFilters.total_tickets)
                {
                    var values = new List<object>()
                    {
                        selected,
                        ResourceVisitor.GetString("AttendeeList_Btn_View", "查看"),
                        attendee.FullName,
                        attendee.Company,
                        attendee.Position,
                        attendee.Mobile,
                        attendee.Email,
                        attendee.GetFormatedFieldValue("AttendStatus", attendee.AttendStatus),
                        attendee.GetFormatedFieldValue("CheckinStatus", attendee.CheckinStatus),
                        attendee.GetFormatedFieldValue("PrintStatus", attendee.PrintCount),
                        attendee.PrintCount,
                        attendee.GetFormatedFieldValue("RfidStatus", attendee.RfidCode),
                        attendee.CheckinCode,
                        attendee.RfidCode,
                        attendee.CheckinTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                        attendee.AttendedTimeStr,
                        attendee.CreatedDate.ToString("yyyy-MM-dd HH:mm:ss"),
                        attendee.GetFormatedFieldValue("AuditStatus", attendee.AuditStatus),
                        attendee.GetFormatedFieldValue("AvatarFaceSyncStatus", attendee.AvatarFaceSyncStatus),
                    };
                    this.dgvAttendeeList.Rows.Add(values.ToArray());
                    var ticketRow = this.dgvAttendeeList.Rows[this.dgvAttendeeList.Rows.Count - 1];
                    ticketRow.Tag = attendee;
                    // Cells are found by the designer columns' Name strings, so the columns that
                    // GetColumn creates for these fields must carry the same names.
                    if (attendee.CheckinStatus == Entity.Aggregates.DeliveryAggregate.CheckinStatus.SignedIn.Code)
                    {
                        string colName = this.colCheckinStatus.Name;
                        ticketRow.Cells[colName].Style.ForeColor = statusColor;
                        ticketRow.Cells[colName].Style.SelectionForeColor = statusColor;
                    }
                    if (attendee.AttendStatus == Entity.Aggregates.DeliveryAggregate.AttendStatus.Attended.Code)
                    {
                        string colName = colAttendStatus.Name;
                        ticketRow.Cells[colName].Style.ForeColor = statusColor;
                        ticketRow.Cells[colName].Style.SelectionForeColor = statusColor;
                    }
                    if (attendee.PrintCount > 0)
                    {
                        string colName = colPrintStatus.Name;
                        ticketRow.Cells[colName].Style.ForeColor = statusColor;
                        ticketRow.Cells[colName].Style.SelectionForeColor = statusColor;
                    }
                    if (!attendee.RfidCode.IsNullOrWhiteSpace())
                    {
                        string colName = colRFIDStatus.Name;
                        ticketRow.Cells[colName].Style.SelectionForeColor = statusColor;
                        ticketRow.Cells[colName].Style.ForeColor = statusColor;
                    }
                    continue;
                }

                // Values follow the order in which RenderView added the columns: tick, view-link
                // text, name, then the conditional columns.
                var tmp = new List<object>();
                tmp.Add(selected);
                tmp.Add(ResourceVisitor.GetString("AttendeeList_Btn_View", "查看"));
                tmp.Add(attendee.FullName);
                if (ExhibitionAttendeeFilter != AttendeeExhibitionFilters.event_observer)
                {
                    tmp.Add(attendee.Company);
                }
                tmp.Add(attendee.Mobile);
                tmp.Add(attendee.RecipientNumber);
                tmp.Add(attendee.GetFormatedFieldValue("CertificateStatus", attendee.CertificateStatus));
                if (ExhibitionAttendeeFilter == AttendeeExhibitionFilters.event_observer)
                {
                    tmp.Add(attendee.AttendeeOrganizationBoothNumber);
                    tmp.Add(attendee.AttendeeOrganizationName);
                }
                else
                {
                    tmp.Add(attendee.AttendeeTypeName);
                }
                if (!ClientRuntimes.Settings.IsLightBvent)
                {
                    tmp.Add(attendee.GetFormatedFieldValue("AttendStatus", attendee.AttendStatus));
                }
                object[] show = {
                    attendee.GetFormatedFieldValue("CheckinStatus", attendee.CheckinStatus),
                    attendee.CheckinCode,
                    attendee.GetFormatedFieldValue("PrintStatus", attendee.PrintCount),
                    attendee.PrintCount,
                    attendee.GetFormatedFieldValue("RfidStatus", attendee.RfidCode)};
                tmp.AddRange(show);
                if (!ShowFields.IsEmpty())
                {
                    foreach (var field in ShowFields)
                    {
                        if (showNormalStatus && NotShowStatus.Contains(field.FieldName))
                            continue;
                        // Each configurable value is read and then formatted; a null value leaves
                        // an empty cell.
                        var value = attendee.GetAttendeeFieldValue(field, false);
                        value = attendee.GetFormatedFieldValue(field, value, false);
                        var result = new System.Text.StringBuilder();
                        if (value != null)
                        {
                            // Purchase intention becomes a readable path joined with '>' and ' |
                            // '. Upload fields show file name plus extension when the presenter
                            // finds file info, and an empty cell otherwise.
                            if (field.FieldName == "PurchaseIntention")
                            {
                                result.Append(await AttendeeModel.GetPurchaseIntentionFriendlyPath(value, ">", " | "));
                            }
                            else if (field.FieldType == "UploadFile")
                            {
                                var res = _persenter.GetFileInfo(value.ToString());
                                if (res != null)
                                    result.Append(res.FileName + res.Extension);
                            }
                            else
                                result.Append(value);
                        }
                        tmp.Add(result.ToString());
                        if (field.FieldName == "Email" && ExhibitionAttendeeFilter == AttendeeExhibitionFilters.event_observer)
                        {
                            tmp.Add(attendee.AttendeeOrganizationContactsPhone);
                            tmp.Add(attendee.AttendeeOrganizationContactsEmail);
                        }
                    }
                }
                // Both tails start the same way. The hidden-status tail leaves out PayStatus and
                // AuditStatus, matching RenderView.
                if (showNormalStatus)
                {
                    tmp.Add(attendee.RfidCode);
                    tmp.Add(attendee.CheckinTime?.ToString("yyyy-MM-dd HH:mm:ss"));
                    tmp.Add(attendee.AttendedTimeStr);
                    tmp.Add(attendee.GetFormatedFieldValue("AttendeeRole", attendee.AttendeeRole));
                    tmp.Add(attendee.CreatedDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    tmp.Add(attendee.TicketName);
                    tmp.Add(attendee.GetFormatedFieldValue("ReceptionStatus", attendee.ReceptionStatus));
                    tmp.Add(attendee.InvitationCode);
                    tmp.Add(attendee.GetFormatedFieldValue("DataSources", attendee.DataSources));
                    tmp.Add(attendee.DistributionCode);
                    tmp.Add(attendee.DistributionName);
                    tmp.Add(attendee.GetFormatedFieldValue("AvatarFaceSyncStatus", attendee.AvatarFaceSyncStatus));
                    tmp.Add(attendee.InviteName);
                    tmp.Add(attendee.GetFormatedFieldValue("OrderPayWay", attendee.OrderPayWay));

                }
                else
                {
                    object[] values = {
                        attendee.RfidCode,
                        attendee.CheckinTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                        attendee.AttendedTimeStr,
                        attendee.GetFormatedFieldValue("AttendeeRole", attendee.AttendeeRole),
                        attendee.CreatedDate.ToString("yyyy-MM-dd HH:mm:ss"),
                        attendee.TicketName,
                        attendee.GetFormatedFieldValue("ReceptionStatus", attendee.ReceptionStatus),
                        attendee.InvitationCode,
                        attendee.GetFormatedFieldValue("DataSources", attendee.DataSources),
                        attendee.DistributionCode,
                        attendee.DistributionName,
                        attendee.GetFormatedFieldValue("PayStatus", attendee.PayStatus),
                        attendee.GetFormatedFieldValue("AuditStatus", attendee.AuditStatus),
                        attendee.GetFormatedFieldValue("AvatarFaceSyncStatus", attendee.AvatarFaceSyncStatus),
                        attendee.InviteName,
                        attendee.GetFormatedFieldValue("OrderPayWay", attendee.OrderPayWay)
                    };
                    tmp.AddRange(values);
                }
                this.dgvAttendeeList.Rows.Add(tmp.ToArray());
                var row = this.dgvAttendeeList.Rows[this.dgvAttendeeList.Rows.Count - 1];
                // The Tag links the row to its attendee; the selection handlers, the detail view
                // and the batch fallbacks read it back.
                row.Tag = attendee;
                if (attendee.CheckinStatus == Entity.Aggregates.DeliveryAggregate.CheckinStatus.SignedIn.Code)
                {
                    string colName = colCheckinStatus.Name;
                    row.Cells[colName].Style.ForeColor = statusColor;
                    row.Cells[colName].Style.SelectionForeColor = statusColor;
                }
                if (attendee.AttendStatus == Entity.Aggregates.DeliveryAggregate.AttendStatus.Attended.Code)
                {
                    string colName = colAttendStatus.Name;
                    row.Cells[colName].Style.ForeColor = statusColor;
                    row.Cells[colName].Style.SelectionForeColor = statusColor;
                }
                if (attendee.PrintCount > 0)
                {
                    string colName = colPrintStatus.Name;
                    row.Cells[colName].Style.ForeColor = statusColor;
                    row.Cells[colName].Style.SelectionForeColor = statusColor;
                }
                if (!attendee.RfidCode.IsNullOrWhiteSpace())
                {
                    string colName = colRFIDStatus.Name;
                    row.Cells[colName].Style.SelectionForeColor = statusColor;
                    row.Cells[colName].Style.ForeColor = statusColor;
                }
                // Only non-ticket rows tint the face-sync column, which is looked up by its
                // literal column name.
                if (attendee.AvatarFaceSyncStatus == FaceSyncStatus.SynchronizatedSuccess.Code)
                {
                    string colName = "colAvatarFaceSyncStatus";
                    row.Cells[colName].Style.ForeColor = statusColor;
                    row.Cells[colName].Style.SelectionForeColor = statusColor;
                }
            }
            colAction.Visible = IsShowViewDetailLink;
            // The counter is redrawn only for page-1 results; other pages keep the existing text.
            if (currentPageResult?.PageNo == 1)
                RefreshSelectStatusInfo();
        }

        /// <summary>
        /// 重绘选择状态列分割线
        /// </summary>
        private void DgvCheckinPointList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // When row 0 is painted, one grid-coloured line is drawn under the header across the
            // full width, because the header border style is None and the first row's top grid
            // line is turned off.
            if (e.RowIndex == 0)
            {
                Graphics g = e.Graphics;
                using (Pen p = new Pen(this.dgvAttendeeList.GridColor))
                {
                    var rect = this.dgvAttendeeList.GetCellDisplayRectangle(-1, -1, true);
                    g.DrawLine(p, new System.Drawing.Point(rect.Left, dgvAttendeeList.ColumnHeadersHeight), new System.Drawing.Point(this.dgvAttendeeList.Width, dgvAttendeeList.ColumnHeadersHeight));
                }
            }
        }
    }
}
