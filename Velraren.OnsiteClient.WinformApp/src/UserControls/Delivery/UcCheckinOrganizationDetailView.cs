/*
 * Shows the result of checking in an exhibiting organization, along with its details. On load,
 * DisplayInfoAsync builds the left and right detail panels from formatter text: a line that
 * matches an edit-field key becomes an editor row and is registered in _editors, and any other
 * line becomes a read-only label. ShowCheckinStatusResult runs next. It turns the CheckinStatus
 * string into a status banner, decides which operation buttons appear, and may start
 * auto-printing. It must run after DisplayInfoAsync because the save button's visibility depends
 * on _editors. Cancelling, saving and looking up records go through the presenter. The save button
 * validates the editors first, and GetEditResult turns them into modification logs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.Organization;
using Image = System.Drawing.Image;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class UcCheckinOrganizationDetailView : UcBase, ICheckinOrganizationDetailView
    {
        /// <summary>
        /// Created last in the constructor, with this view. It performs cancellation, saving and
        /// the check-in record query.
        /// </summary>
        private readonly CheckinOrganizationDetailPersenter _persenter;
        /// <summary>
        /// Maps each editor to the field it edits. DisplayInfoAsync clears it and CreateEditItem
        /// fills it. Save validation, GetEditResult, HasEditFields and the save button's visibility
        /// all read it.
        /// </summary>
        private readonly IDictionary<ExhibitorEditor, BventField> _editors = new Dictionary<ExhibitorEditor, BventField>();
        /// <summary>
        /// Lets only one DisplayInfoAsync run at a time, so rebuilds happen one after another.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim _displayLock = new System.Threading.SemaphoreSlim(1, 1);
        /// <summary>
        /// Origin for stacking detail rows: rows start at this X, and the first row sits at this Y.
        /// </summary>
        private readonly Point _defaultTopLeftPoint = new Point(0,0);
        /// <summary>
        /// Vertical gap in pixels between stacked detail rows. The cancelled banner also uses it as
        /// the horizontal gap between the status label and the continue button.
        /// </summary>
        private const int DefaultSpaceHeight = 15;
        #region 属性
        /// <summary>
        /// 签到点信息
        /// </summary>
        public CheckinPoint CheckinPoint { get; set; }

        /// <summary>
        /// 展商信息
        /// </summary>
        public Exhibitor DataContext { get; set; }

        /// <summary>
        /// 签到状态
        /// </summary>
        public string CheckinStatus { get; set; }

        /// <summary>
        /// 签到记录
        /// </summary>
        public CheckinRecord CheckinRecord { get; set; }

        /// <summary>
        /// Supplies CheckinName and CheckinPhone to the print and receive member forms, which read
        /// it without a null check, so it must be set before those buttons are used.
        /// </summary>
        public ScanRecord ScanRecord { get; set; }


        /// <summary>
        /// 是否有可编辑项
        /// </summary>
        public bool HasEditFields
        {
            // True only if the last DisplayInfoAsync created at least one editor. It stays false
            // for e-ticket error or timeout statuses, because that method returns before building
            // anything.
            get { return _editors.Any(); }
        }

        #endregion

        #region 事件
        /// <summary>
        /// 点击继续时事件
        /// </summary>
        public event EventHandler ClickContinue;
        public event EventHandler<SelectAttendeeCheckinEventArgs> SelectAttendeeCheckin;
        /// <summary>
        /// 点空白处时事件
        /// </summary>
        public event EventHandler ClickSpace;
        #endregion

        /// <summary>
        /// InitializeComponent runs first so the controls exist. CheckinPoint, DataContext,
        /// CheckinStatus and CheckinRecord must be assigned before load, because OnLoad
        /// dereferences CheckinPoint.
        /// </summary>
        public UcCheckinOrganizationDetailView(CheckInModes mode, bool isFromExtMsg)
        {
            InitializeComponent();
            CheckinMode = mode;
            IsFromExtMsg = isFromExtMsg;
            _persenter = new CheckinOrganizationDetailPersenter(this);
        }

        public CheckInModes CheckinMode { get; set; }

        public bool IsFromExtMsg { get; set; }

        /// <summary>
        /// Details are built before the status is shown, so that ShowOrHideOperateButton sees the
        /// editors that were just created.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            await DisplayInfoAsync();
            ShowCheckinStatusResult();
        }

        /// <summary>
        /// 根据签到状态显示签到结果
        /// </summary>
        private void ShowCheckinStatusResult()
        {
            // Each caption comes from the resource lookup, with the given text as the fallback.
            btnContinue.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Continue", "继续");
            btnPrint.Text = ResourceVisitor.GetString("PrintBadge_Btn_PrintOne", "打印胸卡");
            btnReciveCert.Text = ResourceVisitor.GetString("CollectBadge_Btn_CollectOne", "领证登记");
            // Maps the status string to a banner. Any unrecognised status goes to default and
            // shows success. For example, "CheckOutLimit" shares the direction-limit banner with
            // "CheckInLimit".
            switch (CheckinStatus)
            {
                case "NotAllow":
                    ShowNotAllowStatus("参会人不在此签到点名单内");
                    break;
                case "EticketError":
                    ShowNotAllowStatus("电子票验证失败");
                    break;
                case "EticketTimeOut":
                    ShowNotAllowStatus("电子票已过期");
                    break;
                case "VercodeInvalidated":
                    ShowNotAllowStatus("您的证件已作废");
                    break;
                case "NotFoundVercode":
                    ShowNotAllowStatus("未找到证件");
                    break;
                case "Unregistered":
                    ShowUnregisteredStatus();
                    break;
                case "Cancelled":
                    ShowNotAllowStatus("报名未成功，您已取消报名，请重新报名后再尝试！");
                    break;
                case "NeedEditInfo":
                    ShowNotAllowStatus("报名未成功，您的报名审核结果为“需修改信息”，请修改信息后再尝试！");
                    break;
                case "PendingApproval":
                    ShowNotAllowStatus("报名未成功，您的报名正在等待主办方审核，请耐心等到！");
                    break;
                case "Denied":
                    ShowNotAllowStatus("报名未成功，您的报名审核未通过，已被主办方拒绝！");
                    break;
                case "EpidemicPreventionFailed":
                    ShowNotAllowStatus("参会人防疫信息不通过");
                    break;
                case "OrderUnpaid":
                    ShowOrderUnpaidStatus();
                    break;
                case "ExceededTimes":
                    ShowExceededTimesStatus();
                    break;
                case "CheckInLimit":
                case "CheckOutLimit":
                    ShowCheckDirectionStatus();
                    break;
                case "Repeat":
                    ShowRepeatStatus();
                    break;
                case "Success":
                default:
                    ShowSuccessStatus();
                    break;
            }
            ShowOrHideOperateButton();

            // Auto-printing happens only on Success or Repeat, only when the check-in point is set
            // to auto-print, and only when the view was not opened from an external message.
            if (CheckinStatus == "Success" || CheckinStatus == "Repeat")
            {
                if (CheckinPoint.IsAutoPrint() && !IsFromExtMsg)
                {
                    AutoPrint();
                }
            }
        }

        /// <summary>
        /// Orange failure banner: the title comes from the mode code and the reason appears on a
        /// second line. The continue button sits 20 pixels right of whichever label is wider. Both
        /// labels start at x 75, so comparing widths is enough. Example: a status right edge of 157
        /// and a message width of 200 means the button goes to 275 + 20 = 295.
        /// </summary>
        private void SetCanotCheckinStatus(string msg)
        {
            picStatus.Image = Resources.icon_checkin_status_notallow;
            lblStatus.ForeColor = Color.FromArgb(250, 101, 35);
            lblStatus.Text = CheckinPointExtensions.GetCanNotCheckinTitle(CheckinMode.Code);
            lblStatus.Location = new Point(75, 11);
            lblErrorMsg.Location = new Point(75, 39);
            lblErrorMsg.Visible = true;
            lblErrorMsg.Text = msg;
            panelStatus.BackColor = Color.FromArgb(255, 241, 236);
            btnContinue.BackColor = Color.FromArgb(250, 101, 35);
            btnContinue.FlatAppearance.MouseOverBackColor = btnContinue.BackColor;
            btnContinue.FlatAppearance.MouseDownBackColor = btnContinue.BackColor;
            var maxWidth = lblStatus.Right;
            if (lblErrorMsg.Width > lblStatus.Width)
            {
                maxWidth = lblErrorMsg.Right;
            }

            btnContinue.Location = new Point(maxWidth + 20, 18);
            btnContinue.BringToFront();
        }

        private void ShowNotAllowStatus(string msg)
        {
            SetCanotCheckinStatus(msg);
        }
        private void ShowOrderUnpaidStatus()
        {
            SetCanotCheckinStatus($"您当前会议报名未付款");
        }

        /// <summary>
        /// The wording depends on whether the check-in point is bound to a bvent id.
        /// </summary>
        private void ShowUnregisteredStatus()
        {
            if (CheckinPoint.BindBventId.IsNullOrWhiteSpace())
            {
                SetCanotCheckinStatus($"您未报名成功");
            }
            else
            {
                SetCanotCheckinStatus($"您未报名该场会议");
            }
        }

        private void ShowExceededTimesStatus()
        {
        }

        private void ShowCheckDirectionStatus()
        {
            // A Direction of "In" gives the sign-in message, and any other value gives the
            // sign-out message. CheckinRecord must not be null here.
            SetCanotCheckinStatus(CheckinRecord.Direction == "In" ? "无法签入，需要签出后方可签入" : "无法签出，需要签入后方可签出");
        }

        /// <summary>
        /// Same layout as success, with the repeat title. The status label drops to y 23 because no
        /// error line is shown, and continue is placed at a fixed x of 180.
        /// </summary>
        private void ShowRepeatStatus()
        {
            picStatus.Image = Resources.icon_checkin_status_success;
            lblStatus.ForeColor = Color.FromArgb(0, 132, 138);
            lblStatus.Text = CheckinPointExtensions.GetCheckinRepeatTitle(CheckinMode.Code);
            lblStatus.Location = new Point(75, 23);
            lblErrorMsg.Visible = false;
            panelStatus.BackColor = Color.FromArgb(235, 248, 249);
            btnContinue.BackColor = Color.FromArgb(0, 132, 138);
            btnContinue.FlatAppearance.MouseOverBackColor = btnContinue.BackColor;
            btnContinue.FlatAppearance.MouseDownBackColor = btnContinue.BackColor;
            btnContinue.Location = new Point(180, 18);
        }

        private void ShowSuccessStatus()
        {
            picStatus.Image = Resources.icon_checkin_status_success;
            lblStatus.ForeColor = Color.FromArgb(0, 132, 138);
            lblStatus.Text = CheckinPointExtensions.GetCheckinSuccessTitle(CheckinMode.Code);
            lblStatus.Location = new Point(75, 23);
            lblErrorMsg.Visible = false;
            panelStatus.BackColor = Color.FromArgb(235, 248, 249);
            btnContinue.BackColor = Color.FromArgb(0, 132, 138);
            btnContinue.FlatAppearance.MouseOverBackColor = btnContinue.BackColor;
            btnContinue.FlatAppearance.MouseDownBackColor = btnContinue.BackColor;
            btnContinue.Location = new Point(180, 18);
        }

        /// <summary>
        /// Grey cancelled banner. Continue is placed 15 pixels after the status label's right edge,
        /// so it follows the localized title's width.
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
        /// 显示或隐藏操作按钮
        /// </summary>
        private void ShowOrHideOperateButton()
        {
            // The operation row is shown only for Success or Repeat. Save appears only when
            // editors exist, and the badge-record button follows HasBadge at the moment this runs.
            if (CheckinStatus == "Success" || CheckinStatus == "Repeat")
            {
                lblCancel.Visible = true;
                lblCancel.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Cancel", "取消");
                btnSaveChange.Visible = _editors.Any();
                btnPrint.Visible = true;
                ShowReciveCertButton();

                btnViewPrintBadgeRecord.Visible = HasBadge;

                panelOperate.Visible = btnPrint.Visible || btnSaveChange.Visible || btnViewPrintBadgeRecord.Visible ;
                if (panelOperate.Visible)
                {
                    // Restores the row height in case an earlier call collapsed it to 0.
                    tableLayoutPanel.RowStyles[1].Height = 58;
                }
            }
            else
            {
                // On failure the operation row collapses to zero height and the header actions are
                // hidden.
                tableLayoutPanel.RowStyles[1].Height = 0;
                panelOperate.Visible = false;
                lblCancel.Visible = false;
                lblCollectPhoto.Visible = false;
                lblUploadPic.Visible = false;
                // For ticket or certificate failures the whole detail table is hidden, even when
                // DisplayInfoAsync built rows for it.
                if (CheckinStatus == "EticketError" || CheckinStatus == "EticketTimeOut" || CheckinStatus == "VercodeInvalidated" || CheckinStatus == "NotFoundVercode")
                {
                    tablePanelDetail.Visible = false;
                }
            }
           
        }

        /// <summary>
        /// Shows the receive button. If the operation row is hidden, it also re-expands row 1 to 58
        /// pixels and shows the panel, so the button is never left inside a hidden row.
        /// </summary>
        public void ShowReciveCertButton()
        {
            this.SafeRunMethod(() =>
            {
                btnReciveCert.Visible = true;
                if (!panelOperate.Visible)
                {
                    tableLayoutPanel.RowStyles[1].Height = 58;
                    panelOperate.Visible = true;
                }
            });
        }


        /// <summary>
        /// 显示人员信息（普通显示为Lable，可编辑为TextBox）
        /// </summary>
        /// <returns></returns>
        private async Task DisplayInfoAsync()
        {
            await _displayLock.WaitAsync();
            try
            {
                // Rebuilds run one at a time and each clears the map first, so a resize-triggered
                // rebuild leaves no stale editors. For e-ticket statuses nothing is built and the map
                // stays empty.
                _editors.Clear();
                if (CheckinStatus == "EticketTimeOut" || CheckinStatus == "EticketError")
                {
                    return;
                }

                var formater = new CheckinSuccessOrganizationFormater(CheckinPoint, DataContext);
                // The right column is used only when the check-in point defines non-blank right-hand
                // display text.
                var hasRight = !string.IsNullOrWhiteSpace(CheckinPoint.RightCheckinDisplay);

                if (!hasRight)
                {
                    HideRightView();
                }
                else
                {
                    ShowRightView();
                }

                // Editable rows are requested only when check-in succeeded or repeated.
                var formatEditField = CheckinStatus == "Repeat" || CheckinStatus == "Success";
                var left = await formater.GetFormattedLeftDisplayInfo(formatEditField, true);
                DisplayInfoToView(left, panelLeftDetail, left.EditFields);

                if (hasRight)
                {
                    var right = await formater.GetFormattedRightDisplayInfo(formatEditField, true);
                    DisplayInfoToView(right, panelRightDetail, right.EditFields);
                }
            }
            finally
            {
                _displayLock.Release();
            }
        }

        /// <summary>
        /// Gives both detail columns 50 percent each.
        /// </summary>
        private void ShowRightView()
        {
            tablePanelDetail.ColumnStyles[0].Width = 50;
            tablePanelDetail.ColumnStyles[0].SizeType = SizeType.Percent;
            tablePanelDetail.ColumnStyles[2].Width = 50;
            tablePanelDetail.ColumnStyles[2].SizeType = SizeType.Percent;
        }

        /// <summary>
        /// Gives column 0 the full width and zeroes the spacer and right columns, so the left panel
        /// fills the table.
        /// </summary>
        private void HideRightView()
        {
            tablePanelDetail.ColumnStyles[0].Width = 100;
            tablePanelDetail.ColumnStyles[0].SizeType = SizeType.Percent;
            tablePanelDetail.ColumnStyles[1].Width = 0;
            tablePanelDetail.ColumnStyles[2].Width = 0;
        }

        /// <summary>
        /// Splits on CR and LF as separate characters and drops empty entries, so CRLF pairs create
        /// no blank rows. A trimmed line that exactly matches an editItems key becomes an editor
        /// row; otherwise it becomes a label. Rows are 20 pixels narrower than the panel. Each row
        /// is placed at lastBottom, and the next row starts 15 pixels below its bottom. Example: a
        /// 19-pixel label at y 0 puts the next row at y 34.
        /// </summary>
        private void DisplayInfoToView(FormatResult formatResult, Panel displayView, Dictionary<string, BventField> editItems)
        {
            var lines = formatResult.DisplayText.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);
            displayView.Controls.Clear();
            var lastBottom = _defaultTopLeftPoint.Y;
            for (var i = 0; i < lines.Length; i++)
            {
                try
                {
                    var item = lines[i].Trim();
                    ExhibitorEditor editor = null;
                    Control ctrl = null;
                    if (editItems.ContainsKey(item))
                    {
                        ctrl = CreateEditItem(editItems[item], displayView.Width-20, out editor);
                    }
                    else
                    {
                        ctrl = CreateDisplayLabel( item, displayView.Width - 20);
                    }
                    displayView.Controls.Add(ctrl);
                    if (editor is not null)
                    {
                        // Fills the editor again from DataContext now that it is inside the
                        // panel's control tree.
                        editor.SetValue(DataContext);
                    }

                    ctrl.Location = new Point(_defaultTopLeftPoint.X, lastBottom);
                    lastBottom = ctrl.Bottom + DefaultSpaceHeight;
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }
        }


        #region ShowLogo

        private void Pic_Click(object sender, EventArgs e)
        {
            var pic = sender as PictureBox;
            // Opens the preview only when the PictureBox's Tag holds a non-blank string.
            if (pic?.Tag != null && !string.IsNullOrWhiteSpace(pic.Tag.ToString()))
            {
                using var frm = new FormImagePreview(pic.Tag.ToString()!);
                if(frm.ShowDialog() == DialogResult.Cancel)
                    frm.Dispose();
            }
        }

        #endregion

        #region CreateEditItemPanel

        /// <summary>
        /// 创建只读显示控件
        /// </summary>
        /// <param name="text"></param>
        /// <param name="maxWidth"></param>
        /// <returns></returns>
        private Label CreateDisplayLabel(string text, int maxWidth)
        {
            // Uses the print button's font so detail text matches the operation buttons.
            var lbl = new Label()
            {
                Font = btnPrint.Font,
                ForeColor = Color.Black,
            };
            SafeDisplayLabel(lbl, text, maxWidth);
            return lbl;
        }

        /// <summary>
        /// 不能超过容器
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="text"></param>
        /// <param name="maxWidth"></param>
        /// <param name="subString"></param>
        private void SafeDisplayLabel(Label lbl, string text, int maxWidth, bool subString = false)
        {
            // AutoSize with a maximum width and a maximum height of 0 makes the label wrap at
            // maxWidth and grow downward. With subString, the width is instead set from the GDI+
            // measurement, capped at maxWidth. Example: a measured width of 412 against a maxWidth
            // of 300 gives 300. The tooltip always carries the full text.
            using var g = this.CreateGraphics();
            lbl.Text = text;
            lbl.AutoSize = true;
            lbl.MaximumSize = new Size(maxWidth, 0);
            if (subString)
            {
                var font = lbl.Font;
                var lblWidth = g.MeasureString(text, font).Width;
                if (lblWidth > maxWidth)
                {
                    lbl.Width = maxWidth;
                }
                else
                {
                    lbl.Width = (int)lblWidth;
                }
            }
            DefaultToolTip.SetToolTip(lbl, text);
        }

        /// <summary>
        /// 创建可编辑编辑框
        /// </summary>
        /// <param name="field"></param>
        /// <param name="maxWidth"></param>
        /// <param name="editor"></param>
        private TableLayoutPanel CreateEditItem(BventField field, int maxWidth, out ExhibitorEditor editor)
        {
            // The caption gets a leading asterisk for required fields and a trailing colon. Line
            // breaks are removed so the caption stays on one row.
            var lbl = new Label()
            {
                Text = $@"{(field != null && field.IsNeeded() ? "*" : "")}{field.DisplayName}:".Replace("\r\n", "").Replace("\n", ""),
                Font = btnPrint.Font,
                ForeColor = Color.Black,
                Margin = new Padding(0)
            };
            var text = lbl.Text;
            // Leaves 250 pixels for the editor column. Example: a 573-pixel panel gives a maxWidth
            // of 553, so the caption may be up to 303 pixels.
            SafeDisplayLabel(lbl,text, maxWidth - 250, true);

            var groupPanel = new TableLayoutPanel()
            {
                Width = maxWidth,
                Height = 30,
            };
            groupPanel.RowCount = 1;
            groupPanel.Margin = new Padding(0);
            groupPanel.ColumnCount = 2;
            // The caption column is the caption width plus 10 pixels of padding, and the editor
            // gets a fixed 250-pixel column.
            groupPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, lbl.Width+10));
            groupPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250));
            groupPanel.Controls.Add(lbl,0,0);

            editor = new ExhibitorEditor(field, 200, 25, false);
            editor.Editor.Anchor = AnchorStyles.Left;
            // These text-like field types get a sunken border. The cast assumes their editor is a
            // TextBox.
            if (field.FieldType == "Textbox" || field.FieldType == "RichText" || field.FieldType == "Textarea" ||
                field.FieldType == "ProvincesCityAreaAddress" || field.FieldType == "Year")
            {
                (editor.Editor as TextBox)!.BorderStyle = BorderStyle.Fixed3D;
            }

            groupPanel.Controls.Add(editor.Editor,1,0);
            // Registering the editor is what makes it visible to save validation and
            // GetEditResult.
            _editors.Add(editor, field);
            editor.SetValue(DataContext);
            // The row grows from 30 pixels to the caption height when the caption wraps taller.
            groupPanel.Height = lbl.Height > groupPanel.Height ? lbl.Height : groupPanel.Height;
            return groupPanel;

        }
        #endregion

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // ClickSpace is raised first so listeners see a generic click before the specific
            // event.
            ClickSpace?.Invoke(sender, e);
            ClickContinue?.Invoke(this, e);
        }

        private async void LblCancel_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            // The loading layer covers the control while cancellation runs. If the presenter
            // returns false, the banner is left unchanged.
            using (new LoadingLayer(ResourceVisitor.GetString("CheckinResultView_Tips_Canceling", "正在取消，请稍后..."), this, false))
            {
                if (await _persenter.CancelCheckinAsync())
                {
                    this.SafeRunMethod(() =>
                    {
                        ShowCancelCheckinSuccessStatus();
                    });
                }
            }
        }

        /// <summary>
        /// Builds one Organization log per editor, using the selected bvent id. When a clerk is
        /// signed in with a non-blank name, the remark is that name plus a dash: a clerk named "A"
        /// gives "A-". Otherwise the remark is empty. Interpolation turns a null value into an
        /// empty string.
        /// </summary>
        public List<AttendeeModifyLog> GetEditResult(string organizationId)
        {
            var remark = "";
            if (ClientRuntimes.IsClerk())
            {
                remark = ClientRuntimes.Settings.CurrentClerkUser.Name ?? "";
                if (!remark.IsNullOrWhiteSpace())
                {
                    remark += "-";
                }
            }
            var results = new List<AttendeeModifyLog>();
            foreach (var it in _editors)
            {
                var result = new AttendeeModifyLog
                {
                    BventId = ClientRuntimes.Settings.SelectedBventId,
                    OrganizationId = organizationId,
                    CheckinObjectType = "Organization",
                    FieldName = it.Value.FieldName,
                    DisplayName = it.Value.DisplayName,
                    FieldType = it.Value.FieldType,
                    Value = $"{it.Key.GetValue()}",
                    Remark = remark,
                };
                results.Add(result);
            }
            return results;
        }

        private async void BtnSaveChange_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            // Validation stops at the first failing field: it warns, focuses that editor and
            // returns before anything is saved.
            if (_editors.Any())
            {
                foreach (var editor in _editors)
                {
                    var field = editor.Value;
                    var value = editor.Key == null ? "" : $"{editor.Key.GetValue()}";
                    if (field.IsNeeded() && value.IsNullOrWhiteSpace())
                    {
                        ShowWarning($"字段[{field.DisplayName}]为必须填写！", "警告");
                        editor.Key.Editor.Focus();
                        return;
                    }

                    // The phone format is checked against Regexs.ChinaMobile only for
                    // ContactsPhone and only when a value is present.
                    if (field.FieldName == "ContactsPhone" && !value.IsNullOrWhiteSpace() && !Regexs.ChinaMobile.IsMatch(editor.Key.GetValue().ToString()))
                    {
                        ShowWarning($"字段[{field.DisplayName}]格式不正确！", "警告");
                        editor.Key.Editor.Focus();
                        return;
                    }
                }
                using (new LoadingLayer("正在保存更新...", this, false))
                {
                    // The success message appears only when the presenter reports that the save
                    // succeeded.
                    if (await _persenter.SaveModifyAsync())
                    {
                        ShowMessage("保存成功", "提示");
                    }
                }
            }
        }

        private void LblEdit_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            ShowWarning("暂未实现...", "警告");
        }

        private void AutoPrint()
        {
            // Reuses the print handler, so ClickSpace is raised with a null sender.
            BtnPrint_Click(null, null);
        }

        private async void BtnPrint_Click(object? sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            // Opens the exhibitor member form modally in "Print" mode with the scanned name and
            // phone. The using statement disposes it afterwards.
            using var frm = new FrmExhibitorMembers(DataContext, "Print", ScanRecord.CheckinName, ScanRecord.CheckinPhone, CheckinPoint);
            frm.ShowDialog();
        }

        public string SelectPrintBadgeTemplate(Attendee attendee, IList<BadgeTemplate> templates)
        {
            // A null template list becomes an empty list. The method returns the chosen template
            // id on OK, and an empty string otherwise.
            using var frm = new FrmSelectBadgeTemplate
            {
                Entites = templates == null ? new List<BadgeTemplate>() : templates,
                Attendee = attendee,
                CheckinStatus = CheckinStatus,
            };
            return frm.ShowDialog() == DialogResult.OK ? frm.SelectedTemplateId : "";
        }

        private bool _hasBadge;

        public bool HasBadge
        {
            get => _hasBadge;
            set
            {
                // Only a change updates the print button. It shows the reprint caption at 112
                // pixels wide when a badge exists, and the normal caption at 84 pixels otherwise.
                if (_hasBadge != value)
                {
                    _hasBadge = value;
                    this.SafeRunMethod(() =>
                    {
                        btnPrint.Text = _hasBadge ? "重新打印胸卡" : "打印胸卡";
                        btnPrint.Size = _hasBadge ? new Size(112, 30) : new Size(84, 30);
                    });
                }
            }
        }

        private void btnViewPrintBadgeRecord_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            // Records are looked up by the attendee id on DataContext.
            using var frm = new FrmPrintBadgeRecordView(DataContext.AttendeeId);
            frm.ShowDialog();
        }

        private void BtnBindCard_Click(object sender, EventArgs e)
        {
            
        }

        private void BtnDeliveryItem_Click(object sender, EventArgs e)
        {
          
        }

        private void btnReciveCert_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
            // Same member form as printing, opened in "Receive" mode.
            using var frm = new FrmExhibitorMembers(DataContext, "Receive", ScanRecord.CheckinName, ScanRecord.CheckinPhone, CheckinPoint);
            frm.ShowDialog();
        }

        private void BtnViewDeliveryRecord_Click(object sender, EventArgs e)
        {
        }

        private async void lblCollectPhoto_Click(object sender, EventArgs e)
        {
            using var frm = new FrmPhotograph();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The captured photo file is deleted only after the upload has been awaited.
                await Upload(frm.PicturePath);
                File.Delete(frm.PicturePath);
            }
        }

        private async void lblUploadPic_Click(object sender, EventArgs e)
        {
            // The designer limits the dialog filter to jpg, jpeg and png files.
            if (openUploadFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            await Upload(openUploadFileDialog.FileName);
        }

        private async Task Upload(string fileName)
        {
        }

        private async void btnPay_Click(object sender, EventArgs e)
        {

        }


        private async void btnShowOrder_Click(object sender, EventArgs e)
        {

        }

        private async void btnCheckinRecord_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Records are filtered by attendee, by the current record's direction and by its
            // check-in point.
            var checkinRecords = await _persenter.GetCheckinRecordByAttendeeId(DataContext.AttendeeId, CheckinRecord.Direction, CheckinRecord.CheckinPointId);
            using var frm = new FrmCheckinRecordForAttendee(ResourceVisitor.GetString("CheckinResultView_Title_ViewRecords", "查看记录"), checkinRecords);
            frm.ShowDialog();
        }

        private async void UcCheckinAttendeeDetailView_Resize(object sender, EventArgs e)
        {
            // The guard skips resize events that fire before data is assigned. A rebuild recreates
            // every row at the new width, and the new editors are filled from DataContext.
            if (CheckinPoint != null && DataContext != null)
            {
                await DisplayInfoAsync();
            }
        }

        private void space_Click(object? sender, EventArgs e)
        {
            // The designer wires this to the background panels, so clicks on empty space reach
            // ClickSpace.
            ClickSpace?.Invoke(sender, e);
        }

        private void btnUnregistered_Click(object sender, EventArgs e)
        {

        }

        private async void btnUpdateAttendee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }
    }
}
