/*
 * Drives the scan page. A code typed with Enter, the button, or a caller goes into CheckinInput.
 * The mode is chosen from the point type and direction, and the presenter runs an online or
 * offline search. ShowSearchResult then routes the result to the embedded result view by batch,
 * not-found, multiple or single match. The result view's selection, online search, message and
 * batch-toggle events go back through the presenter and the same routing. A pop-up list switches
 * the current check-in point, saves the choice and re-initialises the presenter.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 签到/门禁/制证 扫描页面
    /// 输入或扫描签到码,交给签到行为器查找签到,结果显示在结果视图中
    /// </summary>
    public partial class UcScanView : UcBase, IScanView
    {
        /// <summary>
        /// Created in the constructor with this view as its argument; every search, check-in and
        /// point lookup here goes through it.
        /// </summary>
        private readonly CheckinPersenter _persenter;

        /// <summary>
        /// 选点列表(弹出)
        /// </summary>
        private ListBox _lstSelectSpot;

        /// <summary>
        /// 批量签到是否累加查找结果
        /// </summary>
        private bool _incLatestSearchResultState;

        /// <summary>
        /// Backing field for DataContext, replaced whenever the operator picks another point from
        /// the pop-up list.
        /// </summary>
        private CheckinPoint _dataContext;

        /// <summary>
        /// 当前签到点, 行为器 InitView 时取回完整的签到点
        /// </summary>
        public CheckinPoint DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                // Before the handle exists, as during the constructor, the direction controls are
                // left alone; OnLoad calls ResetDirectionView itself.
                if (this.IsHandleCreated)
                {
                    this.SafeRunMethod(this.ResetDirectionView);
                }
            }
        }

        /// <summary>
        /// Returns the same object as DataContext; there is no separate state.
        /// </summary>
        public CheckinPoint ActivedCheckinPoint => DataContext;

        public string CheckinInput { get; set; }

        /// <summary>
        /// 签到方向 In/Out, 签到点不检查方向时为 In
        /// </summary>
        public string Direction => rbOut.Checked ? "Out" : "In";

        public UcScanView(CheckinPoint checkinPoint)
        {
            InitializeComponent();
            this.DataContext = checkinPoint;
            this.Title = checkinPoint.Name;
            // The presenter is built only after DataContext is set, so it receives a view that
            // already has a current point.
            this._persenter = new CheckinPersenter(this);

            this.ucCheckinResultView.SelectAttendeeCheckin += UcCheckinResultView_SelectAttendeeCheckin;
            this.ucCheckinResultView.SelectOrganizationCheckin += UcCheckinResultView_SelectOrganizationCheckin;
            this.ucCheckinResultView.SearchOnline += UcCheckinResultView_SearchOnline;
            this.ucCheckinResultView.ShowMessageHandler += UcCheckinResultView_ShowMessageHandler;
            this.ucCheckinResultView.IncSearchResultStateChanged += UcCheckinResultView_IncSearchResultStateChanged;
            // Returns focus to the input after the result view's ClickSpace, so the next scan
            // lands in the text box.
            this.ucCheckinResultView.ClickSpace += (s, e) => this.tipTextBoxInput.Focus();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.tipTextBoxInput.TipText = ResourceVisitor.GetString("CheckinView_Tips_Input", "请扫描或输入签到码");
            this.btnCheckin.Text = ResourceVisitor.GetString("CheckinResultView_Btn_CheckIn", "签到");
            this.ResetDirectionView();
            // The point passed in may carry only an Id, as UcScanViewContainer creates it; loading
            // uses that Id alone.
            this._persenter.InitView(this.DataContext.Id);
            this.tipTextBoxInput.Focus();
        }

        /// <summary>
        /// 检查方向的签到点显示 进/出 选择
        /// </summary>
        private void ResetDirectionView()
        {
            this.rbIn.Visible = this.rbOut.Visible = this.DataContext.CheckDirection;
            // Resets to In every time, so after switching points an earlier Out choice does not
            // carry over.
            this.rbIn.Checked = true;
        }

        /// <summary>
        /// 当前签到模式: 门禁/制证/签到,签出
        /// </summary>
        private CheckInModes GetCheckinMode()
        {
            // Example: Type "Access" with rbOut checked gives Access_Leave. "BadgePrint" ignores
            // direction. Any other type, including "Organization", gives CheckIn or CheckOut.
            switch (this.DataContext.Type)
            {
                case "Access":
                    return this.Direction == "Out" ? CheckInModes.Access_Leave : CheckInModes.Access_Enter;
                case "BadgePrint":
                    return CheckInModes.PrintBadge;
                default:
                    return this.Direction == "Out" ? CheckInModes.CheckOut : CheckInModes.CheckIn;
            }
        }

        private async void TipTextBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marks the Enter key as handled so the text box does not also process it as
                // input.
                e.SuppressKeyPress = true;
                // An empty code tells DoSearchCheckinAsync to read the text box.
                await this.DoSearchCheckinAsync("回车签到", "");
            }
        }

        private async void BtnCheckin_Click(object sender, EventArgs e)
        {
            await this.DoSearchCheckinAsync("搜索", "");
        }

        /// <summary>
        /// 查找签到: checkinCode 为空时取输入框的内容
        /// </summary>
        public async Task DoSearchCheckinAsync(string inputType, string checkinCode)
        {
            // Example: checkinCode " A12 " gives "A12". An empty or blank checkinCode falls back
            // to the trimmed text box content.
            this.CheckinInput = string.IsNullOrWhiteSpace(checkinCode) ? this.tipTextBoxInput.Text.Trim() : checkinCode.Trim();
            if (string.IsNullOrWhiteSpace(this.CheckinInput))
            {
                // Returns before the try block, so blank input leaves the text box and result view
                // untouched.
                return;
            }

            // The mode is set on the result view before loading starts, so whatever it displays
            // next uses the current point and direction.
            this.ucCheckinResultView.CheckinMode = this.GetCheckinMode();
            this.ucCheckinResultView.ShowCheckinLoading();
            try
            {
                // Offline or online search is chosen per call from the current point's
                // UseOffLineCheckIn flag.
                var result = this.DataContext.UseOffLineCheckIn
                    ? await this._persenter.OffLineCheckinAsync(inputType)
                    : await this._persenter.SearchCheckinAsync(inputType);
                this.ShowSearchResult(result);
            }
            catch (Exception ex)
            {
                // On any failure, the result view is hidden so a stale result is not left on
                // screen; the error is then logged and shown to the operator.
                this.ucCheckinResultView.Visible = false;
                Infrastructure.Logger.Error<UcScanView>(nameof(DoSearchCheckinAsync), ex);
                MessageBoxEx.ShowWarning(ex.Message, "");
            }
            finally
            {
                // Runs after success or failure, clearing the input and refocusing it for the next
                // scan.
                this.tipTextBoxInput.Text = "";
                this.tipTextBoxInput.Focus();
            }
        }

        /// <summary>
        /// 按查找结果显示: 批量/未找到/多个/单个签到结果
        /// </summary>
        private void ShowSearchResult(SearchCheckinResult result)
        {
            // A null field setting is replaced by an empty list, so the result view always
            // receives a list.
            var fields = this._persenter.CheckinFieldSettings ?? new List<BventField>();
            // A null result or "InvalidInput" hides the result view instead of showing anything.
            if (result == null || result.CheckinMatchStatus == "InvalidInput")
            {
                this.ucCheckinResultView.Visible = false;
                return;
            }

            // Batch mode takes priority over the match status, so even NotFound results go to the
            // batch view, along with the current accumulate flag.
            if (this.DataContext.UseBatchCheckin)
            {
                this.ucCheckinResultView.ShowBatchCheckinView(this.CheckinInput, this.DataContext, result, fields, this._incLatestSearchResultState);
                return;
            }

            switch (result.CheckinMatchStatus)
            {
                case MatchStatus.NotFound:
                    this.ucCheckinResultView.ShowNotFoundResult(this.DataContext, this.CheckinInput);
                    return;
                case MatchStatus.FoundMultiple:
                    this.ucCheckinResultView.ShowFoundMultiple(this.DataContext, result, fields);
                    return;
            }

            // Example: an "Organization" point with exactly one organization result shows that
            // organization. Otherwise exactly one attendee is shown. Zero or several matches under
            // any other status fall through to not found.
            if (this.DataContext.Type == "Organization" && result.SearchResultOfOrganization != null && result.SearchResultOfOrganization.Count == 1)
            {
                this.ucCheckinResultView.ShowOrganizationCheckinSuccess(this.DataContext, result.SearchResultOfOrganization[0], result.CheckinMatchStatus, result.CheckinResult, result.ScanRecord);
            }
            else if (result.SearchResult != null && result.SearchResult.Count == 1)
            {
                this.ucCheckinResultView.ShowCheckinSuccess(this.DataContext, result.SearchResult[0], result.CheckinMatchStatus, result.CheckinResult, result.ScanRecord);
            }
            else
            {
                this.ucCheckinResultView.ShowNotFoundResult(this.DataContext, this.CheckinInput);
            }
        }

        private async void UcCheckinResultView_SelectAttendeeCheckin(object sender, SelectAttendeeCheckinEventArgs e)
        {
            this.ucCheckinResultView.ShowCheckinLoading();
            // Passes the scan record's Id, or null when the event carries no record. It shows the
            // presenter's attendee, or the selected one if the presenter returns none.
            var result = await this._persenter.SingleCheckinAsync(e.SelectedAttendee, e.ScanRecord?.Id);
            this.ucCheckinResultView.ShowCheckinSuccess(this.DataContext, result.Attendee ?? e.SelectedAttendee, result.ScanRecord.MatchStatus, result.CheckinRecord, result.ScanRecord);
        }

        private async void UcCheckinResultView_SelectOrganizationCheckin(object sender, SelectOrganizationCheckinEventArgs e)
        {
            this.ucCheckinResultView.ShowCheckinLoading();
            // Unlike the attendee path, the whole scan record is passed, and the selected
            // exhibitor is the fallback.
            var result = await this._persenter.SingleOrganizationCheckinAsync(e.SelectedExhibitor, e.ScanRecord);
            this.ucCheckinResultView.ShowOrganizationCheckinSuccess(this.DataContext, result.Exhibitor ?? e.SelectedExhibitor, result.ScanRecord.MatchStatus, result.CheckinRecord, result.ScanRecord);
        }

        private async void UcCheckinResultView_SearchOnline(object sender, SearchOnlineEventArgs e)
        {
            this.ucCheckinResultView.ShowCheckinLoading();
            // The online search result goes through the same routing as a normal search, including
            // batch mode and the InvalidInput case.
            this.ShowSearchResult(await this._persenter.QuickSearchOnlineAsync(e.ScanRecord));
        }

        private void UcCheckinResultView_ShowMessageHandler(object sender, ShowMessageEventArgs e)
        {
            MessageBoxEx.ShowWarning(e.Title, e.Description);
        }

        private void UcCheckinResultView_IncSearchResultStateChanged(object sender, EventArgs e)
        {
            // The flag flips on every event rather than being read from the result view, so it
            // stays correct only if each change raises exactly one event.
            this._incLatestSearchResultState = !this._incLatestSearchResultState;
        }

        /// <summary>
        /// 打开或关闭选点列表, 选中后切换当前签到点
        /// </summary>
        public async Task ShowOrCloseSelectSpotView(Point location)
        {
            // Toggle: if the list is already open, disposing it closes it and nothing is fetched.
            if (this._lstSelectSpot != null && !this._lstSelectSpot.IsDisposed)
            {
                this._lstSelectSpot.Dispose();
                return;
            }

            var points = await this._persenter.GetCheckinList(ClientRuntimes.IsClerk(), this.DataContext);
            this._lstSelectSpot = new ListBox
            {
                Location = location,
                Size = new Size(260, 300),
                DisplayMember = nameof(CheckinPoint.Name)
            };
            // Added before binding: a ListBox with no parent has no binding context, so its list
            // stays empty and SelectedIndex would throw.
            this.Controls.Add(this._lstSelectSpot);
            this._lstSelectSpot.DataSource = points;
            // FindIndex returns -1 when the current point is not in the list, which leaves nothing
            // selected.
            this._lstSelectSpot.SelectedIndex = points.FindIndex(p => p.Id == this.DataContext.Id);
            this._lstSelectSpot.Click += LstSelectSpot_Click;
            this._lstSelectSpot.BringToFront();
        }

        private void LstSelectSpot_Click(object sender, EventArgs e)
        {
            // Clicks that leave no CheckinPoint selected do nothing and keep the list open.
            if (this._lstSelectSpot.SelectedItem is CheckinPoint point)
            {
                // The list is closed first; choosing the point that is already current stops here
                // with no reload.
                this._lstSelectSpot.Dispose();
                if (point.Id == this.DataContext.Id)
                {
                    return;
                }
                // Saving the id means UcScanViewContainer reopens this point the next time it
                // rebuilds the scan view.
                ClientRuntimes.Settings.SelectedCheckPointId = point.Id;
                ClientRuntimes.SaveCurrentSettings();
                // The handle exists by now, so the DataContext setter already resets the direction
                // controls.
                this.DataContext = point;
                this.Title = point.Name;
                this.ResetDirectionView();
                // Hides the previous point's result before the new point is loaded.
                this.ucCheckinResultView.Visible = false;
                this._persenter.InitView(point.Id);
            }
        }
    }
}
