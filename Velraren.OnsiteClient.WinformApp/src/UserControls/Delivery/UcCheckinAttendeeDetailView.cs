/*
 * Shows the outcome of one attendee scan and the actions allowed after it. On load,
 * DisplayInfoAsync first builds the attendee detail panels from plain labels and editor rows, and
 * collects the editors in _editors. ShowCheckinStatusResult then maps the CheckinStatus string to
 * a banner style and shows or hides the action buttons. SetCertificateReciveInfo runs last and
 * seeds the certificate receiver from the attendee. Button handlers call the
 * CheckinAttendeeDetailPersenter built in the constructor with this view, and public members such
 * as HasBadge, ShowDeliveringButton, GetEditResult and SelectPrintBadgeTemplate are offered to it
 * through the view interface. CheckinPoint, DataContext and CheckinStatus must be set before the
 * control loads, because the load path dereferences them.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.Certificate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.Entity.Aggregates;
using BadgeAggregate = Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using CheckinPointAggregate = Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using BventAggregate = Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using DeliveryAggregate = Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using AttendeeAggregate = Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class UcCheckinAttendeeDetailView : UcBase, ICheckinAttendeeDetailView
    {
        /// <summary>
        /// Maps each editor built by CreateEditItem to the field it edits; editors are new
        /// instances every time, so keys never repeat. It is cleared at the start of every
        /// DisplayInfoAsync, so a rebuild does not keep editors whose controls were removed. Its
        /// contents decide HasEditFields, whether the save button shows, what BtnSaveChange_Click
        /// validates and what GetEditResult reports.
        /// </summary>
        private readonly IDictionary<EventJoinEditor, BventField> _editors = new Dictionary<EventJoinEditor, BventField>();

        /// <summary>
        /// Lets only one DisplayInfoAsync run at a time, so rebuilds happen one after another.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim _displayLock = new System.Threading.SemaphoreSlim(1, 1);

        /// <summary>
        /// Created once in the constructor and passed this view, so it is never null after
        /// construction.
        /// </summary>
        private readonly CheckinAttendeeDetailPersenter _persenter;
        /// <summary>
        /// Origin for rows inside a detail panel: X is the left edge of every row and Y is the top
        /// of the first row.
        /// </summary>
        private readonly Point _defaultTopLeftPoint = new Point(x: 0, y: 0);
        /// <summary>
        /// Gap in pixels, used both between stacked detail rows and between the banner text and the
        /// buttons placed to its right.
        /// </summary>
        private const int DefaultSpaceHeight = 15;

        /// <summary>
        /// The mode's Code selects the banner titles. When isFromExtMsg is true, the automatic
        /// badge print after a successful or repeat scan is skipped.
        /// </summary>
        public UcCheckinAttendeeDetailView(CheckInModes mode, bool isFromExtMsg)
        {
            InitializeComponent();

            this.CheckInMode = mode;
            this.IsFromExtMsg = isFromExtMsg;
            // Built last, after the mode and source flag are stored, and given this view.
            _persenter = new CheckinAttendeeDetailPersenter(this);
        }

        public CheckinPointAggregate.CheckinPoint CheckinPoint { get; set; }

        public Attendee DataContext { get; set; }
        /// <summary>
        /// Receiver details for certificate collection; replaced on every load by
        /// SetCertificateReciveInfo and edited by btnReciveCertificate_Click before the record is
        /// created.
        /// </summary>
        public CertificateReciveInfo ReciveInfo { get; set; }
        /// <summary>
        /// Status code string from the scan, matched by exact, case-sensitive comparison in several
        /// methods; a value not listed in ShowCheckinStatusResult is shown as success.
        /// </summary>
        public string CheckinStatus { get; set; }
        public CheckinRecord CheckinRecord { get; set; }
        public ScanRecord ScanRecord { get; set; }
        /// <summary>
        /// True when the last display pass built at least one editable field row.
        /// </summary>
        public bool HasEditFields => _editors.Any();

        public event EventHandler ClickContinue;
        public event EventHandler<SelectAttendeeCheckinEventArgs> SelectAttendeeCheckin;
        /// <summary>
        /// Raised first by most handlers and by clicks on empty areas, so a host can respond to any
        /// interaction with this view.
        /// </summary>
        public event EventHandler ClickSpace;

        /// <summary>
        /// When this has a subscriber, ShowWarning hands warnings to it instead of opening a
        /// message box.
        /// </summary>
        public event EventHandler<ShowMessageEventArgs> ShowMessageHandler;

        public CheckInModes CheckInMode { get; set; }

        public bool IsFromExtMsg { get; set; }

        /// <summary>
        /// The panels are built and awaited first so that _editors is filled before
        /// ShowOrHideOperateButton decides whether the save button shows; SetCertificateReciveInfo
        /// comes last.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            await DisplayInfoAsync();
            ShowCheckinStatusResult();
            // Runs after the status logic, so ReciveInfo still holds its previous value, or null
            // on first load, while ShowCheckinStatusResult runs.
            SetCertificateReciveInfo();
        }

        /// <summary>
        /// Always replaces the receiver; with a null DataContext every receiver field keeps its
        /// default. IsInstead 0 is the same value btnReciveCertificate_Click assigns when the
        /// receiver name equals the attendee's full name.
        /// </summary>
        private void SetCertificateReciveInfo()
        {
            ReciveInfo = new CertificateReciveInfo();
            if (DataContext != null)
            {
                ReciveInfo.ReceiveName = DataContext.FullName;
                ReciveInfo.ReceiveCompany = DataContext.Company;
                ReciveInfo.ReceiveMobile = DataContext.Mobile;
                ReciveInfo.IsInstead = 0;
            }
        }

        /// <summary>
        /// Sets localized captions, styles the banner from CheckinStatus and then the operate
        /// buttons. Only for Success or Repeat does it also start the delivery check and the
        /// optional auto print. Each GetString call takes a resource key and a fallback text.
        /// </summary>
        private void ShowCheckinStatusResult()
        {
            //加载多语言资源
            btnContinue.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Continue", "继续");
            btnPrint.Text = ResourceVisitor.GetString("PrintBadge_Btn_PrintOne", "打印胸卡");
            btnReciveCertificate.Text = ResourceVisitor.GetString("CollectBadge_Btn_CollectOne", "领证登记");
            btnBindCard.Text = ResourceVisitor.GetString("CheckinResultView_Btn_BindRFID", "匹配RFID卡");
            btnClearBindCard.Text = ResourceVisitor.GetString("CheckinResultView_Btn_UnBindRFID", "解绑RFID卡");
            btnDeliveryItem.Text = ResourceVisitor.GetString("CheckinResultView_Btn_DeliveryItem", "核销商品");
            btnViewDeliveryRecord.Text = ResourceVisitor.GetString("CheckinResultView_Btn_DeliveryRecord", "查看核销记录");
            btnViewPrintBadgeRecord.Text = ResourceVisitor.GetString("CheckinResultView_Btn_PrintRecord", "胸卡打印记录");
            lblCollectPhoto.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Camera", "采集头像");
            // The width is measured after the localized text is set, and 20 pixels are added for
            // the icon drawn left of the text; a caption measuring 63 gives a label 83 wide.
            var lableWidth = UIHelper.GetLableWidth(lblCollectPhoto);
            lblCollectPhoto.Width = lableWidth + 20;
            lblUploadPic.Text = ResourceVisitor.GetString("CheckinResultView_Btn_UploadPhoto", "上传图片");
            var uploadPicWidth = UIHelper.GetLableWidth(lblUploadPic);
            lblUploadPic.Width = uploadPicWidth + 20;
            btnSaveChange.Text = ResourceVisitor.GetString("CheckinResultView_Btn_SaveAttendee", "保存修改");
            // Each case only styles the banner. "Success" and any unknown value share the default
            // branch, and most failure cases differ only in the message passed to
            // SetCanotCheckinStatus.
            switch (CheckinStatus)
            {
                case "NotAllow":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_NotAllow", "参会人不在此签到点名单内"));
                    break;
                case "EticketError":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_EticketError", "电子票验证失败"));
                    break;
                case "EticketTimeOut":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_EticketTimeOut", "电子票已过期"));
                    break;
                case "VercodeInvalidated":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_VercodeInvalidated", "您的证件已作废"));
                    break;
                case "NotFoundVercode":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_NotFoundVercode", "未找到证件"));
                    break;
                case "Unregistered":
                    ShowUnregisteredStatus();
                    break;
                case "Cancelled":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_Cancelled", "报名未成功，您已取消报名，请重新报名后再尝试！"));
                    break;
                case "NeedEditInfo":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_NeedEditInfo", "报名未成功，您的报名审核结果为“需修改信息”，请修改信息后再尝试！"));
                    break;
                case "PendingApproval":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_PendingApproval", "报名未成功，您的报名正在等待主办方审核，请耐心等到！"));
                    break;
                case "Denied":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_Denied", "报名未成功，您的报名审核未通过！"));
                    break;
                case "EpidemicPreventionFailed":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_EpidemicPreventionFailed", "参会人防疫信息不通过"));
                    break;
                case "OrgNotCheckin":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_OrgNotCheckin", "贵司还未签到，请先至展商报到柜台签到！"));
                    break;
                case "OrgNotRegistered":
                    ShowNotAllowStatus(ResourceVisitor.GetString("MatchStatus_OrgNotRegistered", "所属组织未注册成功！"));
                    break;
                case "OrderUnpaid":
                    ShowOrderUnpaidStatus();
                    break;
                case "ExceededTimes":
                    ShowExceededTimesStatus();
                    break;
                case "CheckInLimit":
                    // Both direction limits call SetCanotCheckinStatus directly, so they look
                    // exactly like the not-allowed statuses.
                    SetCanotCheckinStatus(ResourceVisitor.GetString("MatchStatus_CheckInLimit", "无法签入，需要签出后方可签入"));
                    break;
                case "CheckOutLimit":
                    SetCanotCheckinStatus(ResourceVisitor.GetString("MatchStatus_CheckOutLimit", "无法签出，需要签入后方可签出"));
                    break;
                case "Repeat":
                    ShowRepeatStatus();
                    break;
                case "Success":
                default:
                    ShowSuccessStatus();
                    break;
            }

            // Must run after the switch, because on a BadgePrint point it moves btnContinue away
            // from where the status branch just placed it.
            ShowOrHideOperateButton();

            if (CheckinStatus == "Success"
                || CheckinStatus == "Repeat")
            {
                //异步后台处理
                //检查参会人是否有待核销物品
                if (CheckinPoint.DeliveryMode !=
                    DeliveryAggregate.DeliveryType.Not.Code)
                {
                    // Runs only when the checkin point has a delivery mode other than none; its
                    // result is not used here.
                    _persenter.HandleAttendeeUndleiveredItems();
                }

                // For one fixed attendee type at one fixed checkin point, a bilingual warning is
                // shown and the method returns before the auto-print step, so these attendees
                // never get an automatic print here.
                if (DataContext.AttendeeTypeId == "a1f40000-5c3e-eab3-908e-08dc900b8b54"
                    && CheckinPoint.Id == "bd2b0000-5527-5adf-61e6-08dc4ed585e7")
                {
                    MessageBoxEx.ShowWarning("请至Press柜台打印您的证件","Please go to the press desk to print your badge.");
                    return;
                }

                //检查是否自动打印胸卡
                if (CheckinPoint.IsAutoPrint() && !IsFromExtMsg)
                {
                    // Reached only when the checkin point enables auto print and the view did not
                    // come from an external message; it goes through the same path as a manual
                    // click.
                    AutoPrint();
                }
            }
        }

        /// <summary>
        /// Shared style for every status that does not admit the attendee: warning icon, orange
        /// text and banner, the mode-specific title on top and the message on a second line.
        /// Continue is then placed 15 pixels right of whichever label is wider; for example, a
        /// title ending at x 200 and a wider message ending at x 320 put the button at x 335.
        /// </summary>
        private void SetCanotCheckinStatus(string msg)
        {
            picStatus.Image = Resources.icon_checkin_status_notallow;
            lblStatus.ForeColor = Color.FromArgb(250, 101, 35);
            lblStatus.Text = CheckinPointExtensions.GetCanNotCheckinTitle(CheckInMode.Code);
            lblStatus.Location = new Point(75, 11);
            lblErrorMsg.Location = new Point(75, 39);
            lblErrorMsg.Visible = true;
            lblErrorMsg.Text = msg;

            panelStatus.BackColor = Color.FromArgb(255, 241, 236);
            btnContinue.BackColor = Color.FromArgb(250, 101, 35);
            // Hover and press colours equal the base colour, so the button keeps one shade while
            // it is used.
            btnContinue.FlatAppearance.MouseOverBackColor = btnContinue.BackColor;
            btnContinue.FlatAppearance.MouseDownBackColor = btnContinue.BackColor;

            var xLocat = lblStatus.Right;
            // Both labels start at x 75, so comparing their widths gives the same result as
            // comparing their right edges.
            if (lblErrorMsg.Width > lblStatus.Width) xLocat = lblErrorMsg.Right;
            btnContinue.Location = new Point(xLocat + DefaultSpaceHeight, 18);
            // Keeps the button above any banner child it may now overlap.
            btnContinue.BringToFront();
        }

        private void ShowNotAllowStatus(string msg)
        {

            SetCanotCheckinStatus(msg);
        }

        /// <summary>
        /// Adds the unpaid-order panel with its pay and view-order buttons, and moves continue 15
        /// pixels past the panel's right edge.
        /// </summary>
        private void ShowOrderUnpaidStatus()
        {
            SetCanotCheckinStatus(ResourceVisitor.GetString("MatchStatus_Unpaid", "您当前会议报名未付款"));
            panelOrderUnpaid.Visible = true;
            panelOrderUnpaid.Location = btnContinue.Location;

            btnContinue.Location = new Point(panelOrderUnpaid.Right + DefaultSpaceHeight, 18);
        }

        private void ShowUnregisteredStatus()
        {
            // The message depends on whether the checkin point is bound to a specific event.
            if (CheckinPoint.BindBventId.IsNullOrWhiteSpace())
            {
                SetCanotCheckinStatus(ResourceVisitor.GetString("MatchStatus_Unregistered", "您未报名成功"));
            }
            else
            {
                SetCanotCheckinStatus(
                    ResourceVisitor.GetString("MatchStatus_Unregistered_Bvent", "您未报名该场会议"));
            }

            //主办方权限查看报名状态原因
            if (ClientRuntimes.Settings.SelectedBvent.IsMaster)
            {
                // For an organizer account a reason button takes continue's spot, and continue
                // shifts 15 pixels to its right.
                btnUnregistered.Visible = true;
                btnUnregistered.Location = btnContinue.Location;
                btnContinue.Location = new Point(btnUnregistered.Right + DefaultSpaceHeight, 18);
            }
        }

        /// <summary>
        /// 展示超签展示页面
        /// </summary>
        private void ShowExceededTimesStatus()
        {
            // The limit tips go into the banner. The limit label, count and record link sit in
            // panelExceededTimes, placed 10 pixels right of continue at the same top.
            SetCanotCheckinStatus(CheckinPointExtensions.GetCheckinLimitTimesTips(CheckInMode.Code));
            lblExceededTimesTxt.Text = CheckinPointExtensions.GetCheckinLimitTimesTitle(CheckInMode.Code);
            // The count shown comes from the checkin point's CheckinTimes setting, not from the
            // attendee's records.
            lblExceededTimesCount.Text = $"{CheckinPoint.CheckinTimes}";
            btnCheckinRecord.Text = ResourceVisitor.GetString("CheckinResultView_Title_ViewRecords", "查看记录");
            panelExceededTimes.Location = new Point(btnContinue.Right + 10, btnContinue.Location.Y);
        }

        /// <summary>
        /// 展示不允许方向展示页面
        /// </summary>
        private void ShowCheckDirectionStatus()
        {

        }

        /// <summary>
        /// Same teal look as success but with the repeat title; the error line is hidden, so the
        /// title sits at y 23 rather than 11.
        /// </summary>
        private void ShowRepeatStatus()
        {
            picStatus.Image = Resources.icon_checkin_status_success;
            lblStatus.ForeColor = Color.FromArgb(0, 132, 138);
            lblStatus.Text = CheckinPointExtensions.GetCheckinRepeatTitle(CheckInMode.Code);
            lblStatus.Location = new Point(75, 23);
            lblErrorMsg.Visible = false;

            panelStatus.BackColor = Color.FromArgb(235, 248, 249);
            btnContinue.BackColor = Color.FromArgb(0, 132, 138);
            btnContinue.FlatAppearance.MouseOverBackColor = btnContinue.BackColor;
            btnContinue.FlatAppearance.MouseDownBackColor = btnContinue.BackColor;

            btnContinue.Location = new Point(lblStatus.Right + DefaultSpaceHeight, 18);
        }

        private void ShowSuccessStatus()
        {
            picStatus.Image = Resources.icon_checkin_status_success;
            lblStatus.ForeColor = Color.FromArgb(0, 132, 138);
            lblStatus.Text = CheckinPointExtensions.GetCheckinSuccessTitle(CheckInMode.Code);
            lblStatus.Location = new Point(75, 23);
            lblErrorMsg.Visible = false;

            panelStatus.BackColor = Color.FromArgb(235, 248, 249);
            btnContinue.BackColor = Color.FromArgb(0, 132, 138);
            btnContinue.FlatAppearance.MouseOverBackColor = btnContinue.BackColor;
            btnContinue.FlatAppearance.MouseDownBackColor = btnContinue.BackColor;
            btnContinue.Location = new Point(lblStatus.Right + DefaultSpaceHeight, 18);
        }

        /// <summary>
        /// Grey style shown after a cancellation; in this file it is called only once the presenter
        /// reports that the cancel succeeded.
        /// </summary>
        private void ShowCancelCheckinSuccessStatus()
        {
            picStatus.Image = Resources.icon_checkin_status_cancel;
            lblStatus.ForeColor = Color.FromArgb(97, 102, 117);
            lblStatus.Text = ResourceVisitor.GetString("CheckinResultView_Title_Canceled", "已取消");
            lblStatus.Location = new Point(75, 23);
            lblErrorMsg.Visible = false;

            panelStatus.BackColor = Color.FromArgb(247, 247, 252);
            btnContinue.BackColor = Color.FromArgb(97, 102, 117);
            btnContinue.FlatAppearance.MouseOverBackColor = btnContinue.BackColor;
            btnContinue.FlatAppearance.MouseDownBackColor = btnContinue.BackColor;
            btnContinue.Location = new Point(lblStatus.Right + DefaultSpaceHeight, 18);
        }

        /// <summary>
        /// Only Success and Repeat get the operate row, the cancel link and the photo tools. Every
        /// other status collapses row 1 of the outer table to 0 height and hides them.
        /// </summary>
        private void ShowOrHideOperateButton()
        {
            if (CheckinStatus == "Success"
                || CheckinStatus == "Repeat")
            {
                lblCancel.Visible = true;
                lblCancel.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Cancel", "取消");
                var lableWidth = UIHelper.GetLableWidth(lblCancel);
                lblCancel.Width = lableWidth + 20;
                // On a badge-print point the cancel link and the status text and icon are hidden,
                // and continue moves to the icon's former spot at x 28.
                if (CheckinPoint.Type == "BadgePrint")
                {
                    lblCancel.Visible = false;
                    lblStatus.Visible = false;
                    picStatus.Visible = false;
                    btnContinue.Location = new Point(28, 18);
                }
                if (CheckinPoint.IsCollectPhoto)
                {
                    lblCollectPhoto.Visible = true;
                    lblUploadPic.Visible = true;
                    photoPic.Visible = true;
                    // Square brackets are stripped from the stored avatar id, so "[abc]" becomes
                    // "abc". An empty id shows the default picture. A non-empty id whose image is
                    // not found leaves photoPic with whatever image it already had.
                    var imgid = DataContext.Avatar ?? "";
                    imgid = imgid.Replace("[", "").Replace("]", "");
                    if (!string.IsNullOrWhiteSpace(imgid))
                    {
                        if (BventImageVisitorFactory.GetEventImageVisitor(DataContext.MainBventId)
                            .TryGetImage(EventImageType.Avatar,
                                imgid, out var img))
                        {
                            photoPic.BackgroundImage = img;
                            photoPic.BackgroundImageLayout = ImageLayout.Zoom;
                        }
                    }
                    else
                    {
                        photoPic.BackgroundImage = Resources.icon_默认头像;
                    }
                }

                panelExceededTimes.Visible = false;

                // Relies on DisplayInfoAsync having filled _editors, which OnLoad awaits before
                // this runs.
                btnSaveChange.Visible = _editors.Any();
                btnPrint.Visible = CheckinPoint.IsHandPrint();

                // btnViewPrintBadgeRecord's visibility below reads HasBadge straight after this
                // call.
                _persenter.CheckAttendeeHasBadge();

                btnBindCard.Visible = CheckinPoint.IsMatchRfid;
                if (btnBindCard.Visible)
                {
                    // Without a bound card the button reads bind at width 100. With one, the
                    // unbind button appears and the caption switches to rebind at the wider 128.
                    if (string.IsNullOrWhiteSpace(DataContext.RfidCode))
                    {
                        btnBindCard.Text = ResourceVisitor.GetString("CheckinResultView_Btn_BindRFID", "匹配RFID卡");
                        btnBindCard.Size = new Size(100, 30);
                    }
                    else
                    {
                        btnClearBindCard.Visible = true;
                        btnBindCard.Text = ResourceVisitor.GetString("CheckinResultView_Btn_ReMathRFID", "重新匹配RFID卡");
                        btnBindCard.Size = new Size(128, 30);
                    }
                }
                // Delivery records are offered whenever the point has a delivery mode other than
                // none.
                btnViewDeliveryRecord.Visible = CheckinPoint.DeliveryMode != DeliveryAggregate.DeliveryType.Not.Code;
                btnViewPrintBadgeRecord.Visible = HasBadge;

                btnReciveCertificate.Visible = CheckinPoint.UseReceiveCertificate;

                // The row gets its 58 pixel height only when some listed button is visible.
                // btnDeliveryItem is not in the list, because ShowDeliveringButton opens the row
                // itself when it reveals that button.
                panelOperate.Visible = btnPrint.Visible || btnBindCard.Visible || btnSaveChange.Visible || btnViewDeliveryRecord.Visible || btnViewPrintBadgeRecord.Visible
                    || btnReciveCertificate.Visible;
                if (panelOperate.Visible)
                {
                    this.tableLayoutPanel.RowStyles[1].Height = 58f;
                }
            }
            else
            {
                this.tableLayoutPanel.RowStyles[1].Height = 0f; ;
                panelOperate.Visible = false;
                lblCancel.Visible = false;
                lblCollectPhoto.Visible = false;
                lblUploadPic.Visible = false;
                photoPic.Visible = false;
                // Only the exceeded-times status keeps the limit panel showing.
                panelExceededTimes.Visible = CheckinStatus == "ExceededTimes";
                // For ticket and certificate lookup failures the whole detail table is hidden.
                // DisplayInfoAsync builds no rows for the two ticket errors either.
                if (CheckinStatus == "EticketError"
                    || CheckinStatus == "EticketTimeOut"
                    || CheckinStatus == "VercodeInvalidated"
                    || CheckinStatus == "NotFoundVercode")
                {
                    tablePanelDetail.Visible = false;
                }
            }
        }

        public override void ShowMessage(string message, string title = "提示")
        {
            // The title argument is not used; the box is shown over the parent form.
            MessageBoxEx.ShowMessage(this.ParentForm, message);
        }

        public override void ShowWarning(string warning, string title = "警告")
        {
            // A subscribed host receives title and text and no box is shown; otherwise
            // MessageBoxEx gets the title first.
            if (ShowMessageHandler != null)
            {
                ShowMessageHandler?.Invoke(this, new ShowMessageEventArgs(title, warning));
                return;
            }
            MessageBoxEx.ShowWarning(title, warning);
        }

        public void ShowDeliveringButton()
        {
            // Also opens the operate row when it was collapsed, so the button is not left inside a
            // zero-height row.
            this.SafeRunMethod(() =>
            {
                btnDeliveryItem.Visible = true;
                if (!panelOperate.Visible)
                {
                    this.tableLayoutPanel.RowStyles[1].Height = 58f;
                    panelOperate.Visible = true;
                }
            });
        }

        /// <summary>
        /// Rebuilds both detail panels from scratch. It is called on load, after an avatar upload
        /// and on every resize, so _editors is cleared first and each panel's controls are cleared
        /// in DisplayInfoToView. Editors are refilled from DataContext, so typed but unsaved values
        /// are replaced on a rebuild.
        /// </summary>
        private async Task DisplayInfoAsync()
        {
            await _displayLock.WaitAsync();
            try
            {
                _editors.Clear();

                // No rows for ticket errors, so _editors stays empty and the save button stays hidden.
                if (CheckinStatus == "EticketTimeOut"
                    || CheckinStatus == "EticketError")
                {
                    return;
                }

                var formater = new CheckinSuccessAttendeeFormater(this.CheckinPoint, this.DataContext);

                // A right column exists only when the checkin point has a right display configuration.
                var hasRight = !string.IsNullOrWhiteSpace(this.CheckinPoint.RightCheckinDisplay);
                if (!hasRight)
                {
                    HideRightView();
                }
                else
                {
                    ShowRightView();
                }

                //签到成功或重复签到时可编辑，展会的展商成员不可编辑
                var formatEditField = CheckinStatus == "Repeat" || CheckinStatus == "Success";
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType ==
                    BventAggregate.IndustryType.Exhibition.Code)
                {
                    // The role is compared through ToString against the role's code string.
                    if (DataContext.AttendeeRole.ToString() ==
                        AttendeeAggregate.AttendeeRole.ExhibitorMember.Code)
                    {
                        formatEditField = false;
                    }
                }

                // EditFields maps a display line's text to its field; DisplayInfoToView uses it to
                // turn that line into an editor row.
                var displayLeftResult =
                    await formater.GetFormattedLeftDisplayInfo(formatEditField, true);
                DisplayInfoToView(displayLeftResult, this.panelLeftDetail, displayLeftResult.EditFields);

                if (hasRight)
                {
                    var displayRightResult =
                        await formater.GetFormattedRightDisplayInfo(formatEditField, true);
                    DisplayInfoToView(displayRightResult, this.panelRightDetail, displayRightResult.EditFields);
                }
            }
            finally
            {
                _displayLock.Release();
            }
        }

        /// <summary>
        /// Gives the left and right columns equal percent shares.
        /// </summary>
        private void ShowRightView()
        {
            this.tablePanelDetail.ColumnStyles[0].Width = 50f;
            this.tablePanelDetail.ColumnStyles[0].SizeType = SizeType.Percent;
            this.tablePanelDetail.ColumnStyles[2].Width = 50f;
            this.tablePanelDetail.ColumnStyles[2].SizeType = SizeType.Percent;
        }

        /// <summary>
        /// The left column takes the whole percent share, and the gap and right column get zero
        /// width, so only the left panel is visible.
        /// </summary>
        private void HideRightView()
        {
            this.tablePanelDetail.ColumnStyles[0].Width = 100f;
            this.tablePanelDetail.ColumnStyles[0].SizeType = SizeType.Percent;
            this.tablePanelDetail.ColumnStyles[1].Width = 0f;
            this.tablePanelDetail.ColumnStyles[2].Width = 0f;
        }

        /// <summary>
        /// Turns formatter text into stacked controls. Each non-empty line becomes an editor row
        /// when its text is a key of editItems, a label plus thumbnail when it carries the image
        /// marker, or a plain label otherwise. Rows start at _defaultTopLeftPoint, each 15 pixels
        /// below the previous one's bottom.
        /// </summary>
        private void DisplayInfoToView(FormatResult formatResult, Panel displayView, Dictionary<string, BventField> editItems)
        {
            // The characters of "\r\n" are split on one by one with empty entries removed, so
            // CRLF, lone CR and lone LF all end a line and blank lines vanish.
            var contents = formatResult.DisplayText.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);

            displayView.Controls.Clear();
            var curControlTopLocat = _defaultTopLeftPoint.Y;
            for (int i = 0; i < contents.Length; i++)
            {
                // Each line is handled separately, so an exception is logged and only that line is
                // skipped while later lines still render.
                try
                {
                    // The trimmed text is what gets matched against editItems keys, so keys must
                    // carry no surrounding whitespace.
                    var item = contents[i].Trim();
                    var lblTxt = "";
                    var imgStr = "";

                    //兼容字段类型为Image的字段值
                    var hasImagePlaceholder = item.Contains("$!@#%_ImagePlaceholder_%#@!$");
                    // Text before the marker becomes the label, and the part after it holds the
                    // image ids.
                    if (hasImagePlaceholder)
                    {
                        var content = item.Split(new string[] { "$!@#%_ImagePlaceholder_%#@!$" }, StringSplitOptions.RemoveEmptyEntries);
                        lblTxt = content.Length > 0 ? content[0] : "";
                        imgStr = content.Length > 1 ? content[1] : "";
                    }

                    EventJoinEditor editor = null;
                    Control control = null;
                    // An editor row takes priority: a line that is an editItems key becomes an
                    // editor even if it holds the marker.
                    if (editItems.ContainsKey(item))
                    {
                        // Every row is given the panel width less 20 pixels, leaving a right
                        // margin inside the panel.
                        control = CreateEditItem(editItems[item], displayView.Width - 20, out editor);
                    }
                    else if (hasImagePlaceholder)
                    {
                        control = CreateDisplayLabel(lblTxt, displayView.Width - 20);
                    }
                    else
                    {
                        control = CreateDisplayLabel(item, displayView.Width - 20);
                    }

                    displayView.Controls.Add(control);
                    if (editor != null) editor.SetValue(DataContext);
                    control.Location = new Point(_defaultTopLeftPoint.X, curControlTopLocat);
                    //加载图片
                    curControlTopLocat = control.Bottom + DefaultSpaceHeight;
                    if (hasImagePlaceholder)
                    {
                        //后面将会存在fileIds
                        if (string.IsNullOrWhiteSpace(imgStr)) continue;
                        // Ids are separated by ';' and only the first one is looked up; the full
                        // string goes into Tag and is passed to the preview on click.
                        var imgStrArr = imgStr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        var imgIdStr = imgStrArr.Length <= 0 ? "" : imgStrArr[0];
                        var pic = new PictureBox()
                        {
                            Width = 120,
                            Height = 120,
                            BackgroundImage = Resources.icon_defaultavater,
                            BackgroundImageLayout = ImageLayout.Zoom
                        };
                        if (BventImageVisitorFactory.GetEventImageVisitor(DataContext.MainBventId)
                            .TryGetImage(EventImageType.Avatar, imgIdStr, out var img))
                        {
                            pic.BackgroundImage = img;
                            pic.Tag = imgStr;
                            pic.Cursor = Cursors.Hand;
                            pic.Click += Pic_Click;

                            // If label width plus thumbnail plus 10 exceeds the usable width, the
                            // thumbnail wraps to a new line at the left edge. For example, with
                            // usable width 553 and a label 480 wide, 480 + 120 + 10 = 610 > 553,
                            // so it goes below. Otherwise it sits 5 pixels right of the label at
                            // the same top.
                            if ((control.Width + pic.Width + 10) > displayView.Width - 20)
                            {
                                pic.Location = new Point(_defaultTopLeftPoint.X, curControlTopLocat);
                            }
                            else
                            {
                                pic.Location = new Point(control.Right + 5, control.Location.Y);
                            }

                            displayView.Controls.Add(pic);
                            //图片放不下旧换行 这里处理
                            curControlTopLocat = pic.Bottom + DefaultSpaceHeight;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }

            }
        }

        /// <summary>
        /// Opens a preview only for thumbnails whose Tag holds a non-blank string; the using block
        /// disposes the dialog when it closes.
        /// </summary>
        private void Pic_Click(object sender, EventArgs e)
        {
            var pic = sender as PictureBox;
            if (pic == null || pic.Tag == null) return;
            if (!string.IsNullOrWhiteSpace(pic.Tag.ToString()))
            {
                using (var frm = new FormImagePreview(pic.Tag.ToString()))
                {
                    if (frm.ShowDialog() == DialogResult.Cancel)
                        frm.Dispose();
                }
            }
        }

        /// <summary>
        /// Labels take btnBindCard's font, so the detail text matches the operate buttons.
        /// </summary>
        private Label CreateDisplayLabel(string text, int maxWidth)
        {
            var lbl = new Label()
            {
                Font = btnBindCard.Font,
                ForeColor = Color.Black
            };

            SafeDisplayLabel(lbl, text, maxWidth);
            return lbl;
        }

        /// <summary>
        /// AutoSize with a MaximumSize height of 0 lets the label wrap onto more lines within
        /// maxWidth while its height grows. With subString the text is measured with GDI+ and Width
        /// is set to that measure, capped at maxWidth: text measuring 180 against a maximum of 150
        /// gives 150. The full text always goes into the tooltip.
        /// </summary>
        private void SafeDisplayLabel(Label lbl, string text, int maxWidth, bool subString = false)
        {
            using var graphics = CreateGraphics();
            lbl.Text = text;
            lbl.AutoSize = true;
            lbl.MaximumSize = new Size(width: maxWidth, height: 0);

            if (subString)
            {
                var font = lbl.Font;
                var width = graphics.MeasureString(text, font).Width;

                if (width > maxWidth)
                {
                    lbl.Width = maxWidth;
                }
                else
                {
                    lbl.Width = (int)width;
                }
            }

            DefaultToolTip.SetToolTip(lbl, text);
        }

        /// <summary>
        /// Builds one editor row: a two-column table with the caption (prefixed with * for required
        /// fields, line breaks removed) on the left and a 200 by 25 editor in a 250 pixel right
        /// column. The caption is capped at maxWidth - 250, so maxWidth 553 leaves 303 for it. The
        /// row grows to the label's height when the caption wraps taller than 30.
        /// </summary>
        private TableLayoutPanel CreateEditItem(BventField field, int maxWidth, out EventJoinEditor editor)
        {
            var label = new Label()
            {
                Text = $"{(field != null && field.IsNeeded() ? "*" : "")}{field.DisplayName}:".Replace("\r\n", "").Replace("\n", ""),
                Font = btnBindCard.Font,
                ForeColor = Color.Black,
                Margin = new Padding(all: 0)
            };
            var fieldDisplayNameContent = label.Text;
            SafeDisplayLabel(label, fieldDisplayNameContent, maxWidth - 250, true);

            var panel = new TableLayoutPanel()
            {
                Width = maxWidth,
                Height = 30,
            };
            panel.RowCount = 1;
            panel.Margin = new Padding(all: 0);
            panel.ColumnCount = 2;
            // The first column follows the measured caption plus 10 pixels, so editors start at
            // different x positions from row to row.
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, label.Width + 10));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250));
            panel.Controls.Add(label, 0, 0);
            editor = new EventJoinEditor(field, 200, 25, false);
            editor.Editor.Anchor = AnchorStyles.Left;
            //输入框增加边框
            if (field.FieldType == "Textbox"
                || field.FieldType == "RichText"
                || field.FieldType == "Textarea"
                || field.FieldType == "ProvincesCityAreaAddress"
                || field.FieldType == "Year")
            {
                ((TextBox)editor.Editor).BorderStyle = BorderStyle.Fixed3D;
            }

            panel.Controls.Add(editor.Editor, 1, 0);
            // Registers the editor in the shared map read by save validation and GetEditResult.
            _editors.Add(editor, field);
            editor.SetValue(DataContext);
            //设置TableLayout的高度
            panel.Height = label.Height > panel.Height ? label.Height : panel.Height;
            return panel;
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // ClickSpace receives the clicked button as sender, while ClickContinue receives this
            // view.
            ClickSpace?.Invoke(sender, e);
            this.ClickContinue?.Invoke(this, e);
        }

        /// <summary>
        /// Cancels through the presenter under a loading overlay. Only on success does the banner
        /// switch to the grey cancelled style; the operate buttons are left as they were.
        /// </summary>
        private async void LblCancel_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);

            using (new LoadingLayer(ResourceVisitor.GetString("CheckinResultView_Tips_Canceling", "正在取消，请稍后..."), this))
            {
                var result = await _persenter.CancelCheckinAsync();
                if (result)
                {
                    this.SafeRunMethod(() =>
                    {
                        ShowCancelCheckinSuccessStatus();
                    });
                }
            }
        }

        /// <summary>
        /// One modify log per editor in _editors order, holding the editor's current value
        /// formatted as a string, where null becomes an empty string. For clerk logins the remark
        /// is the clerk name followed by '-', so a name "Desk1" gives "Desk1-"; an empty or missing
        /// name leaves the remark empty.
        /// </summary>
        public List<AttendeeModifyLog> GetEditResult(string attendeeId)
        {
            var remark = "";
            if (ClientRuntimes.IsClerk())
            {
                remark = ClientRuntimes.Settings.CurrentClerkUser.Name ?? "";
                if (!remark.IsNullOrWhiteSpace()) remark += "-";
            }

            var logs = new List<AttendeeModifyLog>();
            foreach (var item in _editors)
            {
                var model = new AttendeeModifyLog()
                {
                    BventId = ClientRuntimes.Settings.SelectedBventId,
                    AttendeeId = attendeeId,
                    FieldName = item.Value.FieldName,
                    DisplayName = item.Value.DisplayName,
                    FieldType = item.Value.FieldType,
                    Value = $"{item.Key.GetValue()}",
                    Remark = remark
                };
                logs.Add(model);
            }

            return logs;
        }

        /// <summary>
        /// Checks the editors in order and stops at the first failure. A required field must not be
        /// blank, and a filled mobile field must match Regexs.ChinaMobile and a filled email field
        /// Regexs.Email. Only after every check passes does the presenter save, under a loading
        /// overlay, showing a message when it returns true.
        /// </summary>
        private async void BtnSaveChange_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);

            if (_editors.Any())
            {
                foreach (var item in _editors)
                {
                    var fieldCfg = item.Value;

                    var oldValue = item.Key == null ? "" : $"{item.Key.GetValue()}";

                    if (fieldCfg.IsNeeded() && oldValue.IsNullOrWhiteSpace())
                    {
                        // Focus moves to the editor that failed, so the operator can correct it.
                        ShowWarning($"字段[{fieldCfg.DisplayName}]为必须填写！", "警告");
                        item.Key!.Editor.Focus();
                        return;
                    }

                    if (fieldCfg.FieldName == "Mobile"
                        || fieldCfg.FieldName == "AlternateMobile")
                    {
                        if (!oldValue.IsNullOrWhiteSpace()
                            && !Regexs.ChinaMobile.IsMatch(item.Key.GetValue().ToString()))
                        {
                            ShowWarning($"字段[{fieldCfg.DisplayName}]格式不正确！", "警告");
                            item.Key.Editor.Focus();
                            return;
                        }
                    }

                    if (fieldCfg.FieldName == "Email"
                        || fieldCfg.FieldName == "AlternateEmail")
                    {
                        if (!oldValue.IsNullOrWhiteSpace()
                            && !Regexs.Email.IsMatch(item.Key.GetValue().ToString()))
                        {
                            ShowWarning($"字段[{fieldCfg.DisplayName}]格式不正确！", "警告");
                            item.Key.Editor.Focus();
                            return;
                        }
                    }
                }

                using (new LoadingLayer(ResourceVisitor.GetString("CheckinResultView_Tips_SaveAttendee", "正在保存更新..."), this))
                {
                    var result = await _persenter.SaveModifyAsync();
                    if (result)
                    {
                        ShowMessage(ResourceVisitor.GetString("CheckinResultView_Tips_SaveSuccess", "保存成功"));
                    }
                }
            }
        }

        private void LblEdit_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);

            ShowWarning("暂未实现...");
        }

        private void AutoPrint()
        {
            // Reuses the print click path with a null sender and args, so ClickSpace also fires
            // here, with a null sender.
            BtnPrint_Click(null, null);
        }

        /// <summary>
        /// Gets the badge template from the presenter and stops with a message when it is null. For
        /// an attendee who already has a badge, reprinting needs an explicit OK, and the remark
        /// changes when the template uses a person code. Only then is the print sent.
        /// </summary>
        private async void BtnPrint_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);

            this.SafeRunMethod(async () =>
            {
                var templates = await _persenter.GetBadgeTemplate();

                if (templates == null)
                {
                    ShowMessage("没有找到对应的胸卡模板");
                    return;
                }

                if (HasBadge)
                {
                    var remark = ResourceVisitor.GetString("PrintBadge_Tips_RePrint_Remark", "重新打印后，人员已打印的胸卡依然有效。");
                    if (templates.IsPersonCode
                        && templates.HasCode())
                    {
                        remark = ResourceVisitor.GetString("PrintBadge_Tips_RePrint_Remark_PersonCode", "重新打印后，人员已打印的胸卡将作废，人员需使用最新打印的胸卡进行签到。");
                    }
                    
                    // Any answer other than OK ends the handler without printing.
                    if(MessageBoxEx.ShowQuestion(ResourceVisitor.GetString("PrintBadge_Tips_RePrint", "当前人员已打印胸卡，是否要重新打印？"),
                        remark,
                        ResourceVisitor.GetString("PrintBadge_Btn_RePrint", "重新打印"))
                        != DialogResult.OK) return;
                }
                _persenter.PrintToPrinter(templates);
            });
        }

        /// <summary>
        /// Modal chooser: returns the chosen template id, or an empty string when the dialog is not
        /// confirmed; a null list is passed in as an empty one.
        /// </summary>
        public string SelectPrintBadgeTemplate(Attendee attendee, IList<BadgeAggregate.BadgeTemplate> templates)
        {
            using var frm = new FrmSelectBadgeTemplate()
            {
                Entites = templates ?? new List<BadgeAggregate.BadgeTemplate>(),
                Attendee = attendee,
                CheckinStatus = this.CheckinStatus
            };
            return frm.ShowDialog() == DialogResult.OK ? frm.SelectedTemplateId : "";
        }

        /// <summary>
        /// Setting the same value does nothing. A change swaps the print button between its reprint
        /// caption at width 112 and its print caption at width 84, inside SafeRunMethod.
        /// </summary>
        public bool HasBadge
        {
            get => _hasBadge;
            set
            {
                if (_hasBadge == value) return;
                _hasBadge = value;
                this.SafeRunMethod(() =>
                 {
                     btnPrint.Text = _hasBadge ? ResourceVisitor.GetString("CheckinResultView_Btn_Reprint", "重新打印胸卡") : ResourceVisitor.GetString("CheckinResultView_Btn_Print", "打印胸卡");
                     btnPrint.Size = _hasBadge ? new Size(112, 30) : new Size(84, 30);
                 });
            }
        }

        private bool _hasBadge;

        private void btnViewPrintBadgeRecord_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);

            using var frm = new FrmPrintBadgeRecordView(DataContext.AttendeeId);
            frm.ShowDialog();
        }

        /// <summary>
        /// Public route into the bind flow with a null sender and args, so the same rebind
        /// confirmation applies.
        /// </summary>
        public void AutoMatchRfid()
        {
            BtnBindCard_Click(null, null);
        }

        /// <summary>
        /// With a card already bound, the rebind question must be accepted first. The bind dialog
        /// is placed by CalculateDialogPosition, and on OK the button switches to its rebind
        /// caption and width and the unbind button appears.
        /// </summary>
        private void BtnBindCard_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            if (!string.IsNullOrWhiteSpace(DataContext.RfidCode))
            {
                using var question = new FrmQuestionMessageBox
                {
                    Message = ResourceVisitor.GetString("MathRfid_Tips_ReMath", "当前人员已匹配过RFID卡，是否要重新匹配？"),
                    Descrption = ResourceVisitor.GetString("MathRfid_Tips_ReMath_Remark", "重新匹配后，人员已匹配的RFID卡将作废，人员需使用最新匹配的RFID卡进行签到。"),
                    OkButtonText = ResourceVisitor.GetString("MathRfid_Btn_ReMath", "重新匹配")
                };
                if (question.ShowDialog() != DialogResult.OK) return;
            }

            using var frm = new FrmBindRfidCode()
            {
                DataContext = DataContext
            };

            //设置
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = CalculateDialogPosition(ParentForm, frm);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                btnBindCard.Text = btnBindCard.Text = ResourceVisitor.GetString("CheckinResultView_Btn_ReMathRFID", "重新匹配RFID卡");
                btnBindCard.Size = new Size(width: 128, height: 30);
                btnClearBindCard.Visible = true;
            }
        }

        /// <summary>
        /// Centres the dialog horizontally over the parent and puts its top 50 pixels below the
        /// parent's top. For example, a parent at left 100 and width 1200 with a dialog 400 wide
        /// gives x = 100 + (1200 - 400) / 2 = 500, using integer division.
        /// </summary>
        private Point CalculateDialogPosition(Form parentForm, Form dialog)
        {
            // 计算 Dialog 的位置，使其尽量靠近父窗口的顶部
            int x = parentForm.Left + (parentForm.Width - dialog.Width) / 2;
            int y = parentForm.Top + 50; // 距离顶部50像素

            return new Point(x, y);
        }

        /// <summary>
        /// After confirmation and a successful unbind, DataContext is reloaded from the presenter
        /// so later RfidCode checks see the new state; the unbind button hides and the bind caption
        /// returns.
        /// </summary>
        private async void btnClearBindCard_Click(object sender, EventArgs e)
        {
            using var question = new FrmQuestionMessageBox
            {
                Message = ResourceVisitor.GetString("MathRfid_Tips_Unbind", "确定解绑此人员的RFID卡吗？"),
                Descrption = ResourceVisitor.GetString("MathRfid_Tips_Unbind_Remark", "解绑之后，需使用最新匹配的RFID卡进行签到。"),
                OkButtonText = ResourceVisitor.GetString("MathRfid_Btn_Unbind", "解绑")
            };
            if (question.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (await _persenter.ClearBindRfidCodeAsync())
            {
                DataContext = await _persenter.GetAttendeeDetailsAsync(DataContext.BventId,
                    DataContext.AttendeeId);

                btnClearBindCard.Visible = false;
                btnBindCard.Text = ResourceVisitor.GetString("CheckinResultView_Btn_BindRFID", "匹配RFID卡");
            }
        }

        /// <summary>
        /// Opens the delivery dialog for this attendee and check-in record; the using declaration
        /// disposes it when the handler ends.
        /// </summary>
        private void BtnDeliveryItem_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            //打开核销界面
            using var frm = new FrmDeliveringAttendeeItemsView(DataContext, this.CheckinRecord);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                btnDeliveryItem.Visible = true;

                MessageBoxEx.ShowMessage(ParentForm, ResourceVisitor.GetString("System_Tips_Successful", "核销成功！"));
            }
        }

        private void BtnViewDeliveryRecord_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            // Needs an outside network connection: without one a warning is shown and no dialog
            // opens.
            if (!NetworkStatusMonitor.HasExtranet)
            {
                this.ShowWarning("网络异常，请检查网络！");
                return;
            }

            using var frm = new FrmAttendeeDeliveryRecordView(this.DataContext);
            frm.ShowDialog();
        }

        /// <summary>
        /// The attendee must have a certificate id and a status of "3". Status "4" gets its own
        /// already-collected warning, and any other status gets the general warning. When
        /// ReciveInfo has both a name and a mobile, the operator first picks self or proxy;
        /// otherwise the proxy form opens directly, prefilled from the attendee.
        /// </summary>
        private async void btnReciveCertificate_Click(object sender, EventArgs e)
        {
            //判断是否有证件
            if (string.IsNullOrWhiteSpace(DataContext.CertificateId))
            {
                MessageBoxEx.ShowWarning(
                    ResourceVisitor.GetString("Badge_CollectBadge_Tips_Failed", "无法领证"),
                    ResourceVisitor.GetString("BatchCollectBadges_Tips_NoBadge", "参会人没有生成证件！"));

                return;
            }

            if (DataContext.CertificateStatus == "4")
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("Badge_CollectBadge_Tips_Failed", "无法领证"),
                        ResourceVisitor.GetString("BatchCollectBadges_Tips_IsCollected", "参会人证件已经领取！"));
                return;
            }

            if (DataContext.CertificateStatus != "3")
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("BatchCollectBadges_Tips_CanNotCollectAll_Remark", "只有已制证并且未领取的人员才可以领取证件！"), "");
                return;
            }

            var isReciveBySelf = false;
            // SetCertificateReciveInfo copies both values from the attendee, so the mode dialog
            // usually appears; cancelling it aborts the whole collection.
            var selfReceivedCertificate = !string.IsNullOrWhiteSpace(ReciveInfo.ReceiveName) &&
                                          !string.IsNullOrWhiteSpace(ReciveInfo.ReceiveMobile);
            if (selfReceivedCertificate)
            {
                //需要先判断领取模式: 本人领取、代领
                using var frmReciveMode = new FrmSelectCertificateReciveMode();
                if (frmReciveMode.ShowDialog() != DialogResult.OK) return;

                isReciveBySelf = frmReciveMode.IsReciveBySelf;
            }

            // Only proxy collection edits the receiver. Blank form values keep the current
            // ReciveInfo values, and IsInstead becomes 0 only when the final name equals the
            // attendee's full name.
            if (!isReciveBySelf)
            {
                using var frm = new FrmSetCertificateReceiveUserInfo_new();
                if (!selfReceivedCertificate)
                {
                    frm.ReceiveName = DataContext.FullName;
                    frm.ReceiveMobile = DataContext.Mobile;
                    frm.ReceiveCompany = DataContext.Company;
                }


                if (frm.ShowDialog() != DialogResult.OK) return;

                //赋值从前面录入页面的值

                if (!string.IsNullOrWhiteSpace(frm.ReceiveName))
                {
                    ReciveInfo.ReceiveName = frm.ReceiveName;
                }
                if (!string.IsNullOrWhiteSpace(frm.FullReceiveMobile))
                {
                    ReciveInfo.ReceiveMobile = frm.ReceiveMobile;
                }
                if (!string.IsNullOrWhiteSpace(frm.ReceiveCompany))
                {
                    ReciveInfo.ReceiveCompany = frm.ReceiveCompany;
                }
                ReciveInfo.IsInstead = ReciveInfo.ReceiveName == DataContext.FullName ? 0 : 1;
            }
            //生成领证记录
            var result = await _persenter.CreateCertificateRecordAsync();
            if (result)
            {
                MessageBoxEx.ShowMessage(ParentForm, ResourceVisitor.GetString("System_Tips_Successful", "领证成功"));
            }
            else
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_Failed", "领证失败"));
            }
        }

        /// <summary>
        /// Updates the local status so the checks in btnReciveCertificate_Click see it on the next
        /// click; does nothing when DataContext is null.
        /// </summary>
        public void UpdateAttendeeCertificateStatus(string status)
        {
            if (DataContext != null)
                DataContext.CertificateStatus = status;
        }

        /// <summary>
        /// 拍照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void lblCollectPhoto_Click(object sender, EventArgs e)
        {
            // The captured file is deleted after Upload returns, including when Upload stopped
            // early because the file was over 2 MB or the upload failed.
            using var frm = new FrmPhotograph();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                await Upload(frm.PicturePath);
                //删除拍摄的照片
                System.IO.File.Delete(frm.PicturePath);
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void lblUploadPic_Click(object sender, EventArgs e)
        {
            // The dialog filter allows only jpg, jpeg and png files; the chosen file is left in
            // place.
            if (openUploadFileDialog.ShowDialog() != DialogResult.OK) return;
            await Upload(openUploadFileDialog.FileName);
        }

        /// <summary>
        /// Rejects files over 2 MB (2 * 1024 * 1024 = 2,097,152 bytes). The whole file is sent as a
        /// base64 data URI under a fixed name, tagged with the clerk remark built as in
        /// GetEditResult. On success the avatar box shows the decoded image and the detail panels
        /// are rebuilt.
        /// </summary>
        private async Task Upload(string fileName)
        {
            using (new LoadingLayer(ResourceVisitor.GetString("CheckinResultView_Tips_PhotoUploading", "正在上传头像..."), this))
            {
                FileInfo objFileInfo = new FileInfo(fileName);
                //判断文件大小
                if (objFileInfo.Length > 1024 * 1024 * 2)
                {
                    MessageBoxEx.ShowWarning("您选择的文件过大，上传图片小于2MB", "");
                    return;
                }

                var remark = "";
                if (ClientRuntimes.IsClerk())
                {
                    remark = ClientRuntimes.Settings.CurrentClerkUser.Name ?? "";
                    if (!remark.IsNullOrWhiteSpace()) remark += "-";
                }

                var base64Img = ImageHelper.FileToBase64String(new FileStream(fileName, FileMode.Open, FileAccess.Read));
                var attendeeFileRequest = new UploadAvatarRequest()
                {
                    BventId = DataContext.MainBventId,
                    Name = "1.jpg",
                    Data = "data:image/png;base64," + base64Img,
                    AttendeeId = DataContext.AttendeeId,
                    Remark = remark
                };
                var result = await _persenter.UploadAvatarAsync(attendeeFileRequest);
                if (string.IsNullOrWhiteSpace(result))
                {
                    ShowMessage("上传图片失败");
                    return;
                }

                // The image is decoded from the same base64 string that was sent, not read back
                // from the server.
                var img = ImageHelper.Base64StringToImage(base64Img);
                if (img != null)
                {
                    photoPic.BackgroundImage = img;
                    photoPic.BackgroundImageLayout = ImageLayout.Zoom;
                }

                await DisplayInfoAsync();
            }
        }

        private void photoPic_Click(object sender, EventArgs e)
        {
            // Nothing opens while the avatar box has no background image.
            if (photoPic.BackgroundImage == null) return;
            using var frm = new FrmViewBigPhoto(photoPic.BackgroundImage);
            frm.ShowDialog();
        }

        /// <summary>
        /// By default, unpaid orders are looked up for the selected event and this attendee. In an
        /// exhibition event whose checkin point is bound to a different event, the attendee's entry
        /// for that bound event supplies both ids, but only when it has an attendee id. With no
        /// unpaid orders a message is shown and nothing else happens.
        /// </summary>
        private async void btnPay_Click(object sender, EventArgs e)
        {
            //重新计算检票点展会Id和参展参会人Id
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            var attendeeId = DataContext.AttendeeId;
            if (ClientRuntimes.Settings.SelectedBvent.IndustryType ==
                BventAggregate.IndustryType.Exhibition.Code)
            {
                //绑定了检票点
                if (!CheckinPoint.BindBventId.IsNullOrWhiteSpace() && CheckinPoint.BindBventId != bventId)
                {
                    var bindEventAttendee = DataContext.BventList.FirstOrDefault(p => p.BventId == CheckinPoint.BindBventId);
                    if (bindEventAttendee != null && !bindEventAttendee.AttendeeId.IsNullOrWhiteSpace())
                    {
                        bventId = CheckinPoint.BindBventId;
                        attendeeId = bindEventAttendee.AttendeeId;
                    }
                }
            }

            var checkAttendeeOrder = await _persenter.GetUnPaidOrderListAsync(bventId, attendeeId);
            if (checkAttendeeOrder.Count == 0)
            {
                this.ShowMessage("未查询到待付款状态的订单");
                return;
            }

            using var frm = new FrmUnpaid(checkAttendeeOrder, true)
            {
                // off the UI thread: the presenter's awaits resume on the UI context, which this wait blocks
                Pay = (string[] orderIds) => Task.Run(() => _persenter.BatchChangeOrderToOfflinePayAsync(this.DataContext.AttendeeId, attendeeId, orderIds, CheckinPoint)).GetAwaiter().GetResult()
            };
            if (frm.ShowDialog() != DialogResult.OK) return;

            var attendee = await _persenter.GetAttendeeDetailsAsync(DataContext.BventId, DataContext.AttendeeId);
            // Raised with the original scan record and the reloaded attendee; the event is invoked
            // without a null check, so it must have a subscriber.
            SelectAttendeeCheckin.Invoke(sender,
                new SelectAttendeeCheckinEventArgs(this.ScanRecord, attendee));
        }

        /// <summary>
        /// Uses the same id remapping as btnPay_Click, but lists all of the attendee's orders with
        /// FrmUnpaid's second argument set to false, and does nothing after the dialog closes.
        /// </summary>
        private async void btnShowOrder_Click(object sender, EventArgs e)
        {
            //重新计算检票点展会Id和参展参会人Id
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            var attendeeId = DataContext.AttendeeId;
            if (ClientRuntimes.Settings.SelectedBvent.IndustryType ==
                BventAggregate.IndustryType.Exhibition.Code)
            {
                //绑定了检票点
                if (!CheckinPoint.BindBventId.IsNullOrWhiteSpace() && CheckinPoint.BindBventId != bventId)
                {
                    var bindEventAttendee = DataContext.BventList.FirstOrDefault(p => p.BventId == CheckinPoint.BindBventId);
                    if (bindEventAttendee != null && !bindEventAttendee.AttendeeId.IsNullOrWhiteSpace())
                    {
                        bventId = CheckinPoint.BindBventId;
                        attendeeId = bindEventAttendee.AttendeeId;
                    }
                }
            }
            var checkAttendeeOrder = await _persenter.GetOrderListAsync(bventId, attendeeId);
            if (checkAttendeeOrder.Count == 0)
            {
                this.ShowMessage("未查询到参会人订单");
                return;
            }

            using var frm = new FrmUnpaid(checkAttendeeOrder, false);
            frm.ShowDialog();

        }

        private async void btnCheckinRecord_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only this attendee's "In" records at this checkin point are fetched.
            var records = await _persenter.GetCheckinRecordByAttendeeId(DataContext.AttendeeId,
                "In", CheckinPoint.Id);

            using var frm = new FrmCheckinRecordForAttendee(ResourceVisitor.GetString("CheckinResultView_Title_ViewRecords", "查看记录"), records);

            frm.ShowDialog();
        }

        private async void UcCheckinAttendeeDetailView_Resize(object sender, EventArgs e)
        {
            // Every resize rebuilds the detail panels so rows and editors fit the new panel
            // widths. Before CheckinPoint and DataContext are set, it does nothing.
            if (CheckinPoint != null
                && DataContext != null)
            {
                await DisplayInfoAsync();
            }
        }

        /// <summary>
        /// Wired to clicks on the empty table and panels, so a click anywhere on the view raises
        /// ClickSpace.
        /// </summary>
        private void space_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
        }

        private void btnUnregistered_Click(object sender, EventArgs e)
        {
            // Opens the unregistered-reason dialog for the current attendee.
            using var frm = new FrmUnregisteredReason(DataContext);
            frm.ShowDialog();
        }
    }
}
