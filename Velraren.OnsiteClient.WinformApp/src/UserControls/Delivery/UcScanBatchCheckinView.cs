/*
 * Shows the attendees gathered by scans or searches at a checkin point in a grid, lets the
 * operator narrow them by print, role and collection status, tick rows, and start batch check-in,
 * badge printing, certificate collection or an Excel export. The view implements
 * IScanBatchCheckinView and hands server work to a ScanBatchCheckinPersenter built in the
 * constructor. BindData copies Entites into ShowAttendees, applies the three combo filters in
 * turn, and rebuilds the grid through AttendeeListDataBinder. The tick column is then the only
 * source for the selection count and for GetSelectedAttendees. User actions leave the control as
 * events such as SelectAttendeeCheckin, RemoveSelectAttendee, ClickContinue and
 * IncSearchResultStateChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.UserControls;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class UcScanBatchCheckinView : UcBase, IScanBatchCheckinView
    {
        /// <summary>
        /// Built once in the constructor with this view. Export, badge printing, batch certificate
        /// records and collection-info lookups all go through it.
        /// </summary>
        private readonly ScanBatchCheckinPersenter _persenter;
        /// <summary>
        /// Set from the constructor argument. Its Code chooses the text shown on every
        /// action-column button.
        /// </summary>
        public CheckInModes CheckInMode;

        private UcBadgeCollectInfo _ucCertificateReciveInfo;
        /// <summary>
        /// The floating panel that shows certificate collection details. At most one is kept: it is
        /// disposed before a new one is made, and when the grid is clicked.
        /// </summary>
        private UcBadgeCollectInfo _ucBadgeCollectInfo;

        /// <summary>
        /// The filtered copy of Entites that is currently bound to the grid. It stays null until
        /// BindData runs with a non-empty Entites, and its count is the total shown in
        /// lblSelectStatus.
        /// </summary>
        List<Attendee> ShowAttendees;

        /// <summary>
        /// Raised by the clear-list link, and when the user removes the only attendee in Entites.
        /// </summary>
        public event EventHandler ClickContinue;

        /// <summary>
        /// Raised on a grid click after any collection popup is closed. The clear-list link also
        /// raises it, just before ClickContinue.
        /// </summary>
        public event EventHandler ClickSpace;

        /// <summary>
        /// The full, unfiltered list. When it is null or empty, BindData returns at once and the
        /// grid keeps its old rows.
        /// </summary>
        public IList<Attendee> Entites { get; set; }
        public ScanRecord ScanRecord { get; set; }
        public CheckinPoint CurrentCheckInPoint { get; set; }
        /// <summary>
        /// The data columns to bind, ordered by SortId at bind time. BindData removes FullName
        /// entries from this same list in place.
        /// </summary>
        public List<BventField> CheckinFieldSettings { get; set; }
        /// <summary>
        /// Passed on to the batch check-in result form.
        /// </summary>
        public List<BventField> ShowFields { get; set; }

        /// <summary>
        /// 选中的参会人领取登记
        /// </summary>
        public event EventHandler<SelectAttendeeCheckinEventArgs> SelectAttendeeCheckin;
        /// <summary>
        /// Raised after a row has already been taken out of the grid.
        /// </summary>
        public event EventHandler<SelectAttendeeEventArgs> RemoveSelectAttendee;
        /// <summary>
        /// Raised only by a click on the checkbox itself.
        /// </summary>
        public event EventHandler IncSearchResultStateChanged;

        /// <summary>
        /// 领用人姓名
        /// </summary>
        public string ReceiveName { get; set; }
        /// <summary>
        /// 领用人手机号
        /// </summary>
        public string ReceiveMobile { get; set; }
        /// <summary>
        /// 领用人公司
        /// </summary>
        public string ReceiveCompany { get; set; }
        /// <summary>
        /// 是否需要累加搜索结果,true的话累加反之不累加,重置结果列表
        /// </summary>
        public bool NeedIncResultList
        {
            // An Indeterminate state counts as false here.
            get
            {
                return this.cxbIncResultListState.CheckState == CheckState.Checked;
            }
            set
            {
                // Writing the property changes only the checkbox. CheckState has no wired logic,
                // so writing this raises no outward event.
                this.cxbIncResultListState.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 批量创建/批量打印胸卡
        /// </summary>
        public UcScanBatchCheckinView(CheckInModes mode)
        {
            // This must run first, because the next lines read colAction and colSelect, which it
            // creates.
            InitializeComponent();
            this.CheckInMode = mode;
            // 设置列显示文本【签到/创建胸卡】
            this.colAction.ButtonText = CheckInMode.Code.GetCheckinBtnText();
            // The presenter is made after CheckInMode is set. InitView runs here and again in
            // OnLoad.
            this._persenter = new ScanBatchCheckinPersenter(this);
            this._persenter.InitView();
            // Clicking the header check-all does not change a cell value row by row, so the
            // selection count is refreshed through this handler instead.
            this.colSelect.CheckAllStateChanged += ColSelect_CheckAllStateChanged;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this._persenter.InitView();

            // The question-mark icon explains that, when ticked, each search, scan or card swipe
            // adds to the list.
            new ToolTip().SetToolTip(tipsIncSearchResult, ResourceVisitor.GetString("ScanBatchCheckinView_Tips_IncSearchResult", "勾选后，每次搜索/扫码/刷卡后数据累加进列表"));
            this.btnBack.Text = ResourceVisitor.GetString("ScanBatchCheckinView_Btn_ClearList", "清空列表");
            this.ucDownloadAttendees.Text = ResourceVisitor.GetString("ScanBatchCheckinView_Btn_Download", "下载清单");
            // The width is measured after the localized text is set. AutoSize is then turned off
            // so the label keeps that width plus 20 pixels of padding.
            var ucDownloadAttendeesWidth = UIHelper.GetLableWidth(this.ucDownloadAttendees);
            this.ucDownloadAttendees.AutoSize = false;
            this.ucDownloadAttendees.Width = ucDownloadAttendeesWidth + 20;  //添加20个像素

            this.lblPrintStatus.Text = ResourceVisitor.GetString("EventFields_CertificateStatus", "证件状态");
            this.lblAttendeeRole.Text = ResourceVisitor.GetString("EventFields_AttendeeRole", "参会人角色");
            this.lblCollectStatus.Text = ResourceVisitor.GetString("EventFields_CertificateReceiveStatus", "领证状态");

            this.btnBatchPrint.Title = ResourceVisitor.GetString("ScanBatchCheckinView_Btn_BatchPrint", "打印胸卡");
            this.btnBatchCheckin.Title = ResourceVisitor.GetString("ScanBatchCheckinView_Btn_BatchCheckin", "批量签到");
            this.btnBatchReceive.Title = ResourceVisitor.GetString("ScanBatchCheckinView_Btn_BatchReceive", "领证登记");


            // The key "" means no filter. Keys "0" and "1" become the string SelectedValue that
            // BindData compares, through the BindingSource with ValueMember Key.
            var printStatusDataSource = new Dictionary<string, string>
            {
                {"", ResourceVisitor.GetString("ComboBox_All", "") },
                {"0", ResourceVisitor.GetString("System_Enum_CertificateStatus_Normal", "") },
                {"1", ResourceVisitor.GetString("System_Enum_CertificateStatus_Printed", "") },
            };
            this.cbPrintStatus.DataSource = new BindingSource(printStatusDataSource, "");
            this.cbPrintStatus.DisplayMember = "Value";
            this.cbPrintStatus.ValueMember = "Key";
            // The handler is attached only after DataSource, DisplayMember and ValueMember are
            // set, so binding does not trigger BindData. The first bind is the explicit call at
            // the end.
            this.cbPrintStatus.SelectedValueChanged += CbPrintStatus_SelectedValueChanged;

            // Keys "1" and "256" are compared with Attendee.AttendeeRole in BindData.
            var attendeeRoleStatusDataSource = new Dictionary<string, string>
            {
                {"", ResourceVisitor.GetString("ComboBox_All", "") },
                { "1", ResourceVisitor.GetString("System_Enum_AttendeeRole_Registrant", "") },
                { "256", ResourceVisitor.GetString("System_Enum_AttendeeRole_ExhibitorMember", "") },
            };
            this.cbAttendeeRole.DataSource = new BindingSource(attendeeRoleStatusDataSource, "");
            this.cbAttendeeRole.DisplayMember = "Value";
            this.cbAttendeeRole.ValueMember = "Key";
            // All three combos share one handler, so changing any filter rebinds with all three
            // filters applied.
            this.cbAttendeeRole.SelectedValueChanged += CbPrintStatus_SelectedValueChanged;

            var collectStatusDataSource = new Dictionary<string, string>
            {
                {"", ResourceVisitor.GetString("ComboBox_All", "") },
                {"0", ResourceVisitor.GetString("System_Enum_CertificateStatus_NotCollected", "") },
                {"1", ResourceVisitor.GetString("System_Enum_CertificateStatus_Received", "") },
            };
            this.cbCollectStatus.DataSource = new BindingSource(collectStatusDataSource, "");
            this.cbCollectStatus.DisplayMember = "Value";
            this.cbCollectStatus.ValueMember = "Key";
            this.cbCollectStatus.SelectedValueChanged += CbPrintStatus_SelectedValueChanged;

            BindData();
        }

        private void CbPrintStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            BindData();
        }


        /// <summary>
        /// The ParentForm is the owner of the message box; the description argument is not passed
        /// on.
        /// </summary>
        public override void ShowMessage(string message, string description = "")
        {
            MessageBoxEx.ShowMessage(this.ParentForm, message);
        }

        public override void ShowWarning(string warning, string description = "")
        {
            MessageBoxEx.ShowWarning(warning, description);
        }



        /// <summary>
        /// Each filter narrows the result of the one before it. For example, 10 entities, of which
        /// 6 are printed and 2 of those are role 256, give 2 rows for Printed plus Exhibitor.
        /// </summary>
        protected virtual void BindData()
        {
            if (Entites == null || !Entites.Any())
            {
                return;
            }
            this.ShowAttendees = this.Entites.ToList();




            //根据状态进行过滤
            var printStatus = cbPrintStatus.SelectedValue?.ToString();
            // A blank key, meaning All, skips this filter.
            if (!string.IsNullOrWhiteSpace(printStatus))
            {
                // Printed means any of PrintCount > 0, CertificatePrinted, or a non-blank
                // RfidCode. Not printed is the exact opposite. For example, PrintCount 0,
                // CertificatePrinted false and RfidCode "A1" appears only under Printed.
                var printed = printStatus == "1";

                ShowAttendees = printed
                    ? ShowAttendees.Where(x => x.PrintCount > 0 || x.CertificatePrinted || !string.IsNullOrWhiteSpace(x.RfidCode)).ToList()
                    : ShowAttendees.Where(x => (x.PrintCount == null || x.PrintCount <= 0) && !x.CertificatePrinted
                                               && string.IsNullOrWhiteSpace(x.RfidCode)).ToList();
            }


            var attendeeRole = cbAttendeeRole.SelectedValue?.ToString();
            if (!string.IsNullOrWhiteSpace(attendeeRole))
            {
                // "256" keeps role 256. Any other non-blank key keeps only role 1, so attendees
                // with other roles appear only under All.
                var isExhbhitor = attendeeRole == "256";
                ShowAttendees = isExhbhitor
                    ? ShowAttendees.Where(x => x.AttendeeRole == 256).ToList()
                    : ShowAttendees.Where(x => x.AttendeeRole == 1).ToList();
            }

            var collectStatus = cbCollectStatus.SelectedValue?.ToString();
            if (!string.IsNullOrWhiteSpace(collectStatus))
            {
                // Filters on CertificateRecived: "1" keeps attendees who have received a
                // certificate, and any other non-blank key keeps those who have not.
                var isCollected = collectStatus == "1";

                ShowAttendees = ShowAttendees.Where(x => isCollected ? x.CertificateRecived : !x.CertificateRecived)
                    .ToList();
            }




            // The grid is cleared first. Without field settings the method returns early, leaving
            // an empty grid and an unchanged selection label.
            this.SafeRunMethod(async () =>
            {
#pragma warning disable CS4014 // 由于此调用不会等待，因此在调用完成前将继续执行当前方法
                this.dgvAttendees.Rows.Clear();

                if (CheckinFieldSettings == null || !CheckinFieldSettings.Any())
                    return;

                // FullName gets its own colFullName column below. Removing it here keeps it out of
                // the generic field columns.
                CheckinFieldSettings.RemoveAll(x => x.FieldName == "FullName");

                string.Format(ResourceVisitor.GetString("AttendeeFoundMultipleView_Tips_Checkin", "查找到 {0}人，请选择人员进行签到"),
                   Entites.Count);
                if (this.CurrentCheckInPoint.Type == "BadgePrint")
                {
                    string.Format(ResourceVisitor.GetString("AttendeeFoundMultipleView_Tips_PrintBadge", "查找到 {0}人，请选择人员进行制证"),
                        Entites.Count);
                }

                // 设置操作列名称
                this.colAction.HeaderText = ResourceVisitor.GetString("AttendeeList_Header_Action", "操作");
                this.colFullName.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("FullName");
                // The binder gets the filtered list and the field settings sorted by SortId. The
                // four columns from the designer are registered next as special columns at their
                // own indexes.
                AttendeeListDataBinder iDataBinder = new AttendeeListDataBinder(this.dgvAttendees, ShowAttendees,
                    this.CheckinFieldSettings.OrderBy(p => p.SortId).ToList());
                iDataBinder.AddSpecColumn(this.colSelect.Index, this.colSelect, this.colSelect.IsAllChecked);
                iDataBinder.AddSpecColumn(this.colAction.Index, this.colAction, "操作");
                iDataBinder.AddSpecColumn(this.colRemove.Index, this.colRemove, ResourceVisitor.GetString("AttendeeList_Btn_Remove", "移除"));
                iDataBinder.AddSpecColumn(this.colFullName.Index, this.colFullName, "FullName");
                // Awaited so that the count below reads the rows that were just bound.
                await iDataBinder.Bind();

                refreshSelectStatusInfo();
#pragma warning restore CS4014 // 由于此调用不会等待，因此在调用完成前将继续执行当前方法
            });

        }


        /// <summary>
        /// Handler for the clear-list link. It raises ClickSpace and then ClickContinue, in that
        /// order.
        /// </summary>
        private void BtnContinue_Click(object sender, EventArgs e)
        {
            this.ClickSpace?.Invoke(sender, e);
            this.ClickContinue?.Invoke(this, e);
        }



        /// <summary>
        /// The header has no border and the first row's top grid line is hidden. Drawing the line
        /// while row 0 paints puts a divider under the headers: with a header height of 38, it runs
        /// at y=38 from the header's left edge to the grid's full width.
        /// </summary>
        private void DgvAttendees_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                Graphics g = e.Graphics;
                using Pen gridLinePen = new Pen(this.dgvAttendees.GridColor);

                // Cell (-1,-1) is the top-left header cell, so its Left is where the line starts.
                var rect = this.dgvAttendees.GetCellDisplayRectangle(-1, -1, true);
                var left = rect.Left;
                g.DrawLine(gridLinePen, new Point(left, this.dgvAttendees.ColumnHeadersHeight), new Point(this.dgvAttendees.Width, this.dgvAttendees.ColumnHeadersHeight));
            }
        }
        private void dgvAttendees_CellButtonClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each row's Tag holds its Attendee. The event fires only when that attendee passes
            // CanCheckin, and it carries the current ScanRecord.
            var attendee = (dgvAttendees.Rows[e.RowIndex].Tag as Attendee);

            if (attendee != null && attendee.CanCheckin())
            {
                this.SelectAttendeeCheckin?.Invoke(this, new SelectAttendeeCheckinEventArgs(ScanRecord, attendee));
            }
        }

        private void space_Click(object sender, EventArgs e)
        {
            // Any click on the grid closes an open collection popup before the event is raised.
            if (this._ucBadgeCollectInfo != null && !this._ucBadgeCollectInfo.IsDisposed)
            {
                this._ucBadgeCollectInfo.Dispose();
            }
            this.ClickSpace?.Invoke(sender, e);
        }

        private void dgvAttendees_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows (index -1) are ignored. Only changes in the tick column trigger a
            // recount.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == this.colSelect.Index)
            {
                refreshSelectStatusInfo();
            }
        }

        private void refreshSelectStatusInfo()
        {
            // For example, with 5 rows shown and 2 ticked, the label reads 共5个，已选2 and the batch
            // buttons appear. With 0 ticked, the buttons are hidden.
            var selectAmount = this.getSelectedAttendeeCount();
            this.lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), this.ShowAttendees?.Count, selectAmount);
            this.SetActionButtonVisable(selectAmount > 0);
        }

        private void SetActionButtonVisable(bool showActionButtons)
        {
            // A non-clerk always sees download while rows are ticked. A clerk sees it only when
            // the checkin point allows attendee downloads.
            this.ucDownloadAttendees.Visible = showActionButtons && (!ClientRuntimes.IsClerk() || ClientRuntimes.IsClerk() && this.CurrentCheckInPoint.CanDownloadAttendeeInfo);
            // Certificate collection also requires the checkin point to use certificate receiving.
            this.btnBatchReceive.Visible = showActionButtons && CurrentCheckInPoint.UseReceiveCertificate;
            this.btnBatchCheckin.Visible = showActionButtons;
            this.btnBatchPrint.Visible = showActionButtons;
        }

        private void ColSelect_CheckAllStateChanged(object sender, EventArgs e)
        {
            // A synthetic event for row 0 in the tick column passes the RowIndex guard, so the
            // label and buttons are recounted.
            this.dgvAttendees_CellValueChanged(this.dgvAttendees, new DataGridViewCellEventArgs(this.colSelect.Index, 0));
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.ClickContinue?.Invoke(this, e);
        }

        private async void ucDownloadAttendees_Click(object sender, EventArgs e)
        {

            // Nothing happens unless the user picks a .xlsx path in the save dialog.
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                bool success = false;
                // The loading overlay is disposed before the result box opens, so the two never
                // overlap.
                using (new LoadingLayer(
                    ResourceVisitor.GetString("ScanBatchCheckinView_Tips_Downloading", "正在下载清单..."), this.ParentForm))
                {
                    success = await _persenter.ExportAsync(saveFileDialog.FileName);
                }

                MessageBoxEx.ShowMessage(this.ParentForm, success ? ResourceVisitor.GetString("ScanBatchCheckinView_Tips_DownloadSuccess", "下载成功") : "下载失败");
            }
        }

        private void btnBatchCheckin_Click(object sender, EventArgs e)
        {
            var selectedAttendees = GetSelectedAttendees();
            var selectedAmount = selectedAttendees.Count;
            // Only attendees whose Status equals the Registered code are checked in. The counts
            // before and after this filter drive the three checks below.
            selectedAttendees = selectedAttendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var registeredAmount = selectedAttendees.Count;

            if (selectedAmount <= 0)
            {
                MessageBoxEx.ShowWarning("请先选择参会人", "只有注册成功的参会人才能签到");
                return;
            }

            if (registeredAmount <= 0)
            {
                MessageBoxEx.ShowWarning("无法签到", "您选择的参会人未注册成功");
                return;
            }

            // For example, with 5 ticked and 3 registered, the user is told 2 cannot check in.
            // Confirming proceeds with just the 3.
            if (selectedAmount != registeredAmount)
            {
                if (!ShowCannotCheckinWarning(selectedAmount, registeredAmount))
                {
                    return;
                }
            }

            // The batch form gets the checkpoint id, direction "In" and the registered attendees.
            // The result form opens only when the batch form returns OK.
            using var frmBatchCheckin = new FrmBatchCheckin(CurrentCheckInPoint.Id, "In", selectedAttendees);
            if (frmBatchCheckin.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using var frmBatchCheckinResult = new FrmBatchCheckinResult(frmBatchCheckin.SuccessList, frmBatchCheckin.FailedList, ShowFields, CheckInModes.CheckIn);
            frmBatchCheckinResult.ShowDialog();
        }

        /// <summary>
        /// Returns true only when the user presses the OK button. The shown count is the selected
        /// count minus the count that can check in.
        /// </summary>
        public bool ShowCannotCheckinWarning(long allSelectedAttendeeCount, long canCheckinAttendeeCount)
        {
            using var frmQuestionMessageBox = new FrmQuestionMessageBox()
            {
                Message = $"您选择的{allSelectedAttendeeCount}人中有{allSelectedAttendeeCount - canCheckinAttendeeCount}人未注册成功，无法签到",
                Descrption = "您可以选择仅为成功注册的参会人签到",
                OkButtonText = "确认签到",
                CancelButtonText = "取消"
            };
            return frmQuestionMessageBox.ShowDialog() == DialogResult.OK;
        }

        private async void btnBatchReceive_Click(object sender, EventArgs e)
        {
            // The presenter does the whole batch collection. Its bool result only chooses between
            // the success and failure messages.
            var res = await _persenter.BatchCreateCertificateRecordAsync();

            if (res)
            {
                MessageBoxEx.ShowMessage(this.ParentForm, ResourceVisitor.GetString("System_Tips_Successful", "批量领证成功"));
            }
            else
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("Badge_CollectBadge_Tips_Failed", "批量领证失败"), "");
            }
        }
        /// <summary>
        /// Opens the receiver-details form. On OK it copies only the fields that are not blank, so
        /// earlier values stay for any that are left empty. It returns whether the user confirmed.
        /// </summary>
        public bool SetCertificatRecieveInfo()
        {
            using (FrmSetCertificateReceiveUserInfo_new frm = new FrmSetCertificateReceiveUserInfo_new())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrWhiteSpace(frm.ReceiveName))
                    {
                        this.ReceiveName = frm.ReceiveName;
                    }

                    if (!string.IsNullOrWhiteSpace(frm.FullReceiveMobile))
                    {
                        this.ReceiveMobile = frm.ReceiveMobile;
                    }
                    if (!string.IsNullOrWhiteSpace(frm.ReceiveCompany))
                    {
                        this.ReceiveCompany = frm.ReceiveCompany;
                    }

                    return true;
                }
                return false;
            }



        }
        public bool ShowCannotReceiveCertificateWarning(long allSelectedAttendeeCount, long hasCertificateAttendeeCount)
        {
            // {0} is the number selected and {1} is the number that can collect.
            var tipsMessage = ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectPartOf", "您选择的{0}人中只有{1}人可以领取证件");
            var tipsMessageRemark = ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectPartOf_Remark", "只有已制证并且未领取的人员才可以领取证件");

            using var frmQuestionMessageBox = new FrmQuestionMessageBox()
            {
                Message = string.Format(tipsMessage, allSelectedAttendeeCount, hasCertificateAttendeeCount),
                Descrption = tipsMessageRemark,
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认领取"),
            };
            return frmQuestionMessageBox.ShowDialog() == DialogResult.OK;
        }

        public bool ShowCollectBadgeWarningOfNotPrinted(long allSelectedAttendeeCount, long notPrinted)
        {
            // {0} is the number selected and {1} is the number not yet printed.
            var tipsMessage = ResourceVisitor.GetString("BatchCollectBadges_Tips_NotPrinted", "您选择的{0}人中有{1}人尚未制证");
            var tipsMessageRemark = ResourceVisitor.GetString("BatchCollectBadges_Tips_NotPrinted_Remark", "未制证的人员领取时需先打印证件");

            using var frmQuestionMessageBox = new FrmQuestionMessageBox()
            {
                Message = string.Format(tipsMessage, allSelectedAttendeeCount, notPrinted),
                Descrption = tipsMessageRemark,
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认领取"),
            };
            return frmQuestionMessageBox.ShowDialog() == DialogResult.OK;
        }

        private void dgvAttendees_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            var attendee = (dgvAttendees.Rows[e.RowIndex].Tag as Attendee);

            if (attendee != null && attendee.CanCheckin())
            {
                this.SelectAttendeeCheckin?.Invoke(this, new SelectAttendeeCheckinEventArgs(ScanRecord, attendee));
            }
        }

        /// <summary>
        /// Handles two kinds of click: the remove link, and the receive-status cell of an attendee
        /// who has received a certificate.
        /// </summary>
        private async void dgvAttendees_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            var columnName = dgvAttendees.Columns[e.ColumnIndex].Name;
            var attendee = (dgvAttendees.Rows[e.RowIndex].Tag as Attendee);
            if (columnName == "colRemove")
            {
                // Removing when Entites holds a single attendee raises ClickContinue instead, and
                // the row stays in the grid.
                if (this.Entites.Count == 1)
                {
                    this.ClickContinue?.Invoke(this, e);
                    return;
                }

                // The row leaves the grid first. Listeners are then told which attendee went, and
                // the counts are refreshed.
                this.dgvAttendees.Rows.RemoveAt(e.RowIndex);
                if (attendee != null)
                {
                    this.RemoveSelectAttendee?.Invoke(this, new SelectAttendeeEventArgs(attendee));
                }

                refreshSelectStatusInfo();

            }
            else if (columnName == "CertificateReceiveStatus" && attendee != null && attendee.CertificateRecived)
            {
                if (string.IsNullOrWhiteSpace(attendee.CertificateId))
                {
                    MessageBoxEx.ShowWarning("This badge's id is empty!!");
                    return;
                }

                // Looks up the collection record by certificate id. A null result shows a warning
                // and no popup.
                var collectBadgeInfo = await _persenter.GetBadgeCollectedInfoAsync(attendee.CertificateId);
                if (collectBadgeInfo == null)
                {
                    MessageBoxEx.ShowWarning("未查询到领取信息，请稍后重试!");
                    return;
                }
                if (this._ucBadgeCollectInfo != null && !this._ucBadgeCollectInfo.IsDisposed)
                {
                    this._ucBadgeCollectInfo.Dispose();
                }
                this._ucBadgeCollectInfo = new UcBadgeCollectInfo(collectBadgeInfo);
                // The popup opens at the cursor and is flipped left or up when it would overflow.
                // For example, cursor X 700 with a 200-wide popup in an 820-wide panel gives 900 >
                // 820, so X becomes 500.
                var posi = PointToClient(Cursor.Position);
                Point pos = new Point(posi.X, posi.Y);
                //如果显示的位置超出了整个窗体
                if (pos.X + this._ucBadgeCollectInfo.Width > this.tableLayoutPanel.Width)
                {
                    pos.X = pos.X - this._ucBadgeCollectInfo.Width;
                }

                if (pos.Y + this._ucBadgeCollectInfo.Height > this.tableLayoutPanel.Height)
                {
                    pos.Y = pos.Y - this._ucBadgeCollectInfo.Height;
                }
                this._ucBadgeCollectInfo.Location = pos;
                // Added to this control rather than to the grid, and brought to the front so it
                // floats over the rows.
                this.Controls.Add(this._ucBadgeCollectInfo);
                this._ucBadgeCollectInfo.BringToFront();
            }
        }

        /// <summary>
        /// Reads column 0, which is colSelect because the designer adds it first. Each cell value
        /// is cast to bool.
        /// </summary>
        private int getSelectedAttendeeCount()
        {
            var res = 0;
            for (int i = 0; i < this.dgvAttendees.Rows.Count; i++)
            {
                var check = (bool)this.dgvAttendees[0, i].Value;
                res += (check ? 1 : 0);
            }
            return res;
        }

        public List<Attendee> GetSelectedAttendees()
        {
            // Collects the Tag of each ticked row. It warns when none are ticked but still returns
            // the empty list to the caller.
            var list = new List<Attendee>();
            for (int i = 0; i < this.dgvAttendees.Rows.Count; i++)
            {
                var row = this.dgvAttendees.Rows[i];

                if ((bool)row.Cells[this.colSelect.Index].Value)
                {
                    list.Add(row.Tag as Attendee);
                }
            }

            if (!list.Any())
            {
                MessageBoxEx.ShowWarning("请先选择人员", "");
            }

            return list;
        }

        private void tableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void dgvAttendees_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvAttendees_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private async void btnPrint_Click(object sender, EventArgs e)
        {
            // The flow is: filter to registered attendees, confirm a partial set, pick a template,
            // settle reprints for attendees already printed, then create the print task through
            // the presenter.
            var selectedAttendees = GetSelectedAttendees();
            var selectedAmount = selectedAttendees.Count;
            selectedAttendees = selectedAttendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var registeredAmount = selectedAttendees.Count;

            // With nothing ticked, GetSelectedAttendees has already shown its warning.
            if (selectedAmount <= 0)
            {
                return;
            }

            if (registeredAmount <= 0)
            {
                //如果当前签到记录全部未注册成功，就显示warning提示“您选择的所有参会人未注册成功，无法打印”
                var message = ResourceVisitor.GetString("PrintBadge_Tips_NotRegistered", "您选择的参会人未注册成功");
                var remark = ResourceVisitor.GetString("PrintBadge_Tips_NotRegistered_Remark", "只有注册成功的参会人才能打印胸卡");
                MessageBoxEx.ShowWarning(message, remark);
                return;
            }



            if (selectedAmount != registeredAmount)
            {
                if (!ShowCannotPrintWarning(selectedAmount, registeredAmount))
                {
                    return;
                }
            }

            var selectedTemplateId = "";
            var taskName = "";
            bool hasCode = false;//是否有编码
            bool isAutoSeletetTemplate = false;//是否自动匹配证件模板
            using (var frm = new FrmSelectBadgeTemplate(true, true))
            {
                var result = frm.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                selectedTemplateId = frm.SelectedTemplateId;
                taskName = frm.TaskName;
                isAutoSeletetTemplate = frm.IsAutoSeletetTemplate;
                // True only when the template is person-coded and has a code. The value is passed
                // to the already-printed dialog.
                hasCode = (frm.SelectedTemplate.IsPersonCode == true) && frm.SelectedTemplate.HasCode();

            }

            // For example, 4 registered with 1 already printed opens this dialog. If the user
            // declines print-all, the 3 with a null or 0 PrintCount remain.
            if (selectedAttendees.Any(t => t.PrintCount > 0))
            {
                using (var frm = new FrmHasBadgeMessageBox(selectedAttendees, hasCode))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    if (!frm.IsPrintAll)
                    {
                        selectedAttendees = selectedAttendees.Where(t => t.PrintCount == null || t.PrintCount == 0).ToList();
                        if (!selectedAttendees.Any())
                        {
                            MessageBoxEx.ShowWarning("没有未打印胸卡的参会人");
                            return;
                        }
                    }
                }
            }

            // The overlay stays up until the presenter has created the print task.
            using (new LoadingLayer(ResourceVisitor.GetString("PrintBadge_Tips_CreatingPrintTask", "正在创建打印任务..."), this.ParentForm))
            {
                await _persenter.PrintBadgeAsync(selectedAttendees, selectedTemplateId, taskName, isAutoSeletetTemplate);

            }
        }

        public bool ShowCannotPrintWarning(long allSelectedAttendeeCount, long printAttendeeCount)
        {
            // For example, 5 selected and 3 printable gives 您选择的5人中有2人未注册成功，无法打印. The method
            // returns true only on OK.
            var tipsMessage = string.Format(ResourceVisitor.GetString("PrintBadge_Tips_CanNotPrintAll", "您选择的{0}人中有{1}人未注册成功，无法打印"), allSelectedAttendeeCount, allSelectedAttendeeCount - printAttendeeCount);
            //弹窗提示确认创建胸卡
            using var frmQuestionMessageBox = new FrmQuestionMessageBox()
            {
                Message = tipsMessage,
                Descrption = ResourceVisitor.GetString("PrintBadge_Tips_CanNotPrintAll_Remark", "您可以选择仅为成功注册的参会人打印证件"),
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认打印")
            };
            return frmQuestionMessageBox.ShowDialog() == DialogResult.OK;
        }

        private void cxbResetResultListState_CheckStateChanged(object sender, EventArgs e)
        {

        }

        private void cxbResetResultListState_Click(object sender, EventArgs e)
        {
            // Toggles the accumulate setting and raises IncSearchResultStateChanged with the
            // checkbox as sender.
            this.NeedIncResultList = !this.NeedIncResultList;
            this.IncSearchResultStateChanged?.Invoke(sender, e);
        }

        private void lblResetResultListState_Click(object sender, EventArgs e)
        {
            // Clicking the label text toggles the same checkbox state.
            this.NeedIncResultList = !this.NeedIncResultList;
        }
    }
}
