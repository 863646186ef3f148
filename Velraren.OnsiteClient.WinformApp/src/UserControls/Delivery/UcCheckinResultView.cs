/*
 * Shows one check-in outcome at a time by replacing its child views. Each Show method docks a
 * fresh result view over the whole panel and hooks that view's events. Every Show method except
 * ShowFoundMultiple first clears all children except the loading picture. Choices made in a child
 * view come back through private handlers that hide and empty this panel before re-raising them to
 * the host. A batch attendee list is kept between batch scans and merged by attendee id until a
 * continue click resets it. Single and not-found outcomes are also reported to the external screen
 * monitor.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 签到结果显示视图
    /// 正常显示
    /// 签到重复成功
    /// 签到失败
    /// 显示多个
    /// </summary>
    public partial class UcCheckinResultView : UcBase
    {
        /// <summary>
        /// Accumulated batch list: null until the first batch scan, rebuilt or merged by
        /// IncSearchResult, reset to an empty list by any continue click, and shrunk by
        /// RemoveSelectAttendee.
        /// </summary>
        private List<Attendee> IncLatestSearchResult;
        /// <summary>
        /// 是否签到成功场景
        /// </summary>
        public bool IsSuccessView { get; private set; }
        /// <summary>
        /// 是否存在编辑框
        /// </summary>
        public bool HasEditField { get; private set; }
        /// <summary>
        /// 点击空白区域
        /// </summary>
        public event EventHandler ClickSpace;
        /// <summary>
        /// 触发在线搜索
        /// </summary>
        public event EventHandler<SearchOnlineEventArgs> SearchOnline;
        /// <summary>
        /// 显示提示信息
        /// </summary>
        public event EventHandler<ShowMessageEventArgs> ShowMessageHandler;
        /// <summary>
        /// 完善信息
        /// </summary>
        public event EventHandler<ImproveAttendeeEventArgs> ImproveAttendeeHandler;
        /// <summary>
        /// 批量增量搜索集合的状态改变
        /// </summary>
        public event EventHandler IncSearchResultStateChanged;
        /// <summary>
        /// Passed to the constructor of every child result view, so the host must set it before
        /// calling any Show method.
        /// </summary>
        public CheckInModes CheckinMode { get; set; }
     
        public UcCheckinResultView()
        {
            InitializeComponent();
            // Null here lets the first batch scan start a new list even when merging is requested.
            IncLatestSearchResult = null;
        }

        /// <summary>
        /// 指定验证码不存在情况下的输入信息
        /// </summary>
        public void ShowNotFoundResult(CheckinPoint checkinPoint, string checkinInput)
        {
            // Clearing first leaves only the loading picture, so the not-found view is the only
            // result view shown.
            ClearOldView();

            // The raw input is analyzed against the check-in point's event id, so the same input
            // can be valid at one point and unrecognized at another.
            var checkInCodeInfo = CheckinInputHelper.AnalyzeCheckinCode(checkinPoint.BventId, checkinInput);

            //签到码能识别
            if(checkInCodeInfo.IsValidCheckinCode)
            {
                //完善人员信息
                if (checkinPoint.BventId == "d9ee0000-9b58-36d3-6e99-08dc9afe395a" || checkinPoint.BventId == "bc650000-57ab-1e30-5431-08dc9387a4c4")
                {
                    // For the two event ids tested above, a recognized code skips the not-found
                    // view: the panel is hidden and the host is asked to complete the attendee
                    // with the analyzed code info. No external-screen message is sent on this
                    // path.
                    this.UcNotFound_ImproveAttendeeHandler(null, new ImproveAttendeeEventArgs(checkInCodeInfo));
                    return;
                }
            }
            // Docked to fill and brought to front, so it covers the loading picture left behind by
            // ClearOldView.
            UcCheckinNotFoundView notFound = new UcCheckinNotFoundView(checkinPoint, CheckinMode, checkinInput)
            {
                Width = this.Width,
                Height = this.Height,
                Location = new Point(0, 0),
                Dock = DockStyle.Fill,
            };
            this.Controls.Add(notFound);
            notFound.BringToFront();
            // A continue click from this view hides the panel and resets the batch list, just as
            // it does for every other child view.
            notFound.ClickContinue += this.UcNotFound_ClickContinue;
            notFound.ClickSpace += space_Click;
            notFound.ImproveAttendeeHandler += UcNotFound_ImproveAttendeeHandler;

            IsSuccessView = false;
            // Reached only when the not-found view is actually shown.
            ExternalScreenMonitor.Instance.SendCheckinFailedMessage("NotFound");
        }

        private void UcNotFound_ImproveAttendeeHandler(object sender, ImproveAttendeeEventArgs e)
        {
            // The panel is hidden and emptied before the host handles the request, so the host
            // never sees a stale result behind its own UI.
            this.Visible = false;
            this.ClearOldView();
            ImproveAttendeeHandler?.Invoke(sender, e);
        }

        public void ShowCheckinLoading()
        {
            // ClearOldView keeps picLoading, so after this call the panel shows only the loading
            // animation until a Show method replaces it.
            ClearOldView();
            this.Visible = true;
        }

        /// <summary>
        /// 点击继续继续扫描
        /// </summary>
        private void UcNotFound_ClickContinue(object sender, EventArgs e)
        {
            // A new empty list rather than null: a later batch scan with merging on then starts
            // from nothing instead of from the previous batch.
            this.IncLatestSearchResult = new List<Attendee>();
            this.Visible = false;
            this.ClearOldView();
        }

        /// <summary>
        /// 清空旧的view
        /// </summary>
        private void ClearOldView()
        {
            // ClickSpace is raised on every clear, so host handlers for blank-space clicks also
            // run each time the view changes.
            ClickSpace?.Invoke(this, new EventArgs());

            this.SafeRunMethod(async () =>
            {
                // Controls are gathered first and removed afterwards, so the collection is not
                // changed while it is being enumerated.
                var toRemoveControls = new List<Control>();
                foreach (Control control in this.Controls)
                {
                    // picLoading is created by InitializeComponent and is the only child that
                    // survives. All other children are removed and disposed, which also drops
                    // their event subscriptions to this panel.
                    if (control != this.picLoading)
                    {
                        toRemoveControls.Add(control);
                    }
                }

                foreach (var removeControl in toRemoveControls)
                {
                    this.Controls.Remove(removeControl);
                    removeControl.Dispose();
                }
            });
        }

        /// <summary>
        /// 显示签到成功
        /// </summary>
        public void ShowCheckinSuccess(CheckinPoint checkinPoint, Attendee attendee, string checkinStatus, CheckinRecord checkinRecord, ScanRecord scanrecord, bool sendExScreenMsg = true)
        {
            ArgumentChecker.CheckNotNull(checkinPoint, "checkinPoint");
            ArgumentChecker.CheckNotNull(attendee, "attendee");
            ArgumentChecker.CheckNotNullOrWhiteSpace(checkinStatus, "checkinStatus");

            ClearOldView();

            // Turning off external-screen messages also makes the detail view simple, so callers
            // that refresh a result quietly get the reduced layout.
            bool isSimple = !sendExScreenMsg;
            UcCheckinAttendeeDetailView attedeeView = new UcCheckinAttendeeDetailView(this.CheckinMode, isSimple)
            {
                Width = this.Width,
                Height = this.Height,
                Location = new Point(0, 0),
                Dock = DockStyle.Fill,
            };
            attedeeView.DataContext = attendee;
            attedeeView.CheckinPoint = checkinPoint;
            attedeeView.ScanRecord = scanrecord;
            attedeeView.CheckinStatus = checkinStatus;
            attedeeView.CheckinRecord = checkinRecord;
            this.Controls.Add(attedeeView);
            attedeeView.BringToFront();

            // The detail view's continue, space, selection and message events are all routed
            // through this panel's handlers, so the host only subscribes here.
            attedeeView.ClickContinue += this.UcNotFound_ClickContinue;
            attedeeView.ClickSpace += space_Click;
            attedeeView.SelectAttendeeCheckin += this.Uc_SelectAttendeeCheckin;
            attedeeView.ShowMessageHandler += Uc_ShowMessageHandler;

            IsSuccessView = true;
            // Read after the detail view is built, because the view decides on edit fields from
            // its own settings.
            HasEditField = attedeeView.HasEditFields;

            // RFID auto-matching starts only when the point enables it and the attendee has no
            // RFID code yet, so an existing code is never overwritten from here.
            if (checkinPoint.AutoMatchRfid)
            {
                if (string.IsNullOrWhiteSpace(attendee.RfidCode))
                {
                    attedeeView.AutoMatchRfid();
                }
            }

            if (sendExScreenMsg)
            {
                // Only the exact strings "Success" and "Repeat" count as success. Any other
                // status, such as a rejection reason, is sent as a failure with the status text
                // itself.
                if (checkinStatus == "Success" || checkinStatus == "Repeat")
                {
                    ExternalScreenMonitor.Instance.SendCheckinSucceedMessage(attendee.AttendeeId, attendee.BventId, checkinStatus);
                }
                else
                {
                    ExternalScreenMonitor.Instance.SendCheckinFailedMessage(checkinStatus);
                }
            }
        }

        /// <summary>
        /// Forwards the child's sender unchanged, unlike the selection handlers, which pass this
        /// panel.
        /// </summary>
        private void Uc_ShowMessageHandler(object sender, ShowMessageEventArgs e)
        {
            ShowMessageHandler?.Invoke(sender, e);
        }

        /// <summary>
        /// Mirrors ShowCheckinSuccess for an exhibitor. It never calls AutoMatchRfid and never
        /// hooks ShowMessageHandler.
        /// </summary>
        public void ShowOrganizationCheckinSuccess(CheckinPoint checkinPoint, Exhibitor exhibitor, string checkinStatus, CheckinRecord checkinRecord, ScanRecord scanrecord, bool sendExScreenMsg = true)
        {
            ArgumentChecker.CheckNotNull(checkinPoint, "checkinPoint");
            ArgumentChecker.CheckNotNull(exhibitor, "exhibitor");
            ArgumentChecker.CheckNotNullOrWhiteSpace(checkinStatus, "checkinStatus");

            ClearOldView();

            bool isSimple = !sendExScreenMsg;
            UcCheckinOrganizationDetailView attedeeView = new UcCheckinOrganizationDetailView(this.CheckinMode, isSimple)
            {
                Width = this.Width,
                Height = this.Height,
                Location = new Point(0, 0),
                Dock = DockStyle.Fill,
            };
            attedeeView.DataContext = exhibitor;
            attedeeView.CheckinPoint = checkinPoint;
            attedeeView.ScanRecord = scanrecord;
            attedeeView.CheckinStatus = checkinStatus;
            attedeeView.CheckinRecord = checkinRecord;
            this.Controls.Add(attedeeView);
            attedeeView.BringToFront();

            attedeeView.ClickContinue += this.UcNotFound_ClickContinue;
            attedeeView.ClickSpace += space_Click;
            attedeeView.SelectAttendeeCheckin += this.Uc_SelectAttendeeCheckin;

            IsSuccessView = true;
            HasEditField = attedeeView.HasEditFields;

            bool isSuccess = checkinStatus == "Success" || checkinStatus == "Repeat";

            // Unlike the attendee version, a successful organization check-in sends nothing to the
            // external screen; only failures are reported.
            if (sendExScreenMsg && !isSuccess)
            {
                ExternalScreenMonitor.Instance.SendCheckinFailedMessage(checkinStatus);
            }
        }

        /// <summary>
        ///  签到查找到多个
        /// </summary>
        public void ShowFoundMultiple(CheckinPoint checkinPoint, SearchCheckinResult result, List<BventField> checkinFieldSettings)
        {
            // The point type chooses between the organization list and the attendee list. Any type
            // other than "Organization" falls to the attendee list.
            if (checkinPoint.Type == "Organization")
            {
                var scanView = new UcCheckinOrganizationMultipleView(this.CheckinMode)
                {
                    Width = this.Width,
                    Height = this.Height,
                    Location = new Point(0, 0),
                    Dock = DockStyle.Fill,
                };
                scanView.Entites = result.SearchResultOfOrganization;
                scanView.CurrentCheckInPoint = checkinPoint;
                scanView.ScanRecord = result.ScanRecord;
                scanView.CheckinFieldSettings = checkinFieldSettings;
                this.Controls.Add(scanView);
                scanView.BringToFront();

                scanView.ClickContinue += this.UcNotFound_ClickContinue;
                scanView.SelectOrganizationCheckin += Uc_SelectOrganizationCheckin;
                scanView.SearchOnline += Uc_SearchOnline;
                scanView.ClickSpace += space_Click;

                // A multiple-match list is neither a success view nor editable, so the host treats
                // it like a pending choice.
                IsSuccessView = false;
                HasEditField = false;
            }
            else
            {
                var scanView = new UcCheckinFoundMultipleView(this.CheckinMode)
                {
                    Width = this.Width,
                    Height = this.Height,
                    Location = new Point(0, 0),
                    Dock = DockStyle.Fill,
                };
                scanView.Entites = result.SearchResult;
                scanView.ScanRecord = result.ScanRecord;
                scanView.CurrentCheckInPoint = checkinPoint;
                scanView.CheckinFieldSettings = checkinFieldSettings;
                this.Controls.Add(scanView);
                scanView.BringToFront();

                scanView.ClickContinue += this.UcNotFound_ClickContinue;
                scanView.SelectAttendeeCheckin += Uc_SelectAttendeeCheckin;
                scanView.SearchOnline += Uc_SearchOnline;
                scanView.ClickSpace += space_Click;

                IsSuccessView = false;
                HasEditField = false;
            }
        }

        #region 批量签到界面

        /// <summary>
        ///  批量签到查找结果显示界面
        /// </summary>
        public void ShowBatchCheckinView(string checkinInput, CheckinPoint checkinPoint, SearchCheckinResult result, List<BventField> checkinFieldSettings,bool incLatestSearchResultState=false)
        {
            //指定增量查询结果存储
            IncSearchResult(result.SearchResult, incLatestSearchResultState);

            // An empty merged list can happen when merging is off and the scan found nobody. It
            // can also happen when the previous list was reset and the new scan is empty. Both
            // show the not-found view instead of an empty batch list.
            if(IncLatestSearchResult==null || !IncLatestSearchResult.Any())
            {
                this.ShowNotFoundResult(checkinPoint, checkinInput);
                return;
            }

            UcScanBatchCheckinView scanView = new UcScanBatchCheckinView(this.CheckinMode)
            {
                Width = this.Width,
                Height = this.Height,
                Location = new Point(0, 0),
                Dock = DockStyle.Fill,
            };
            scanView.ScanRecord = result.ScanRecord;
            scanView.Entites = IncLatestSearchResult;
            // Tells the batch view whether merging is on, so it can raise
            // IncSearchResultStateChanged when the user toggles it.
            scanView.NeedIncResultList = incLatestSearchResultState;
            scanView.CurrentCheckInPoint = checkinPoint;
            scanView.CheckinFieldSettings = checkinFieldSettings;
            this.Controls.Add(scanView);
            scanView.BringToFront();

            scanView.ClickContinue += this.UcNotFound_ClickContinue;
            scanView.SelectAttendeeCheckin += Uc_SelectAttendeeCheckin;
            // Removing an attendee from the batch view also drops it from the stored list, so the
            // next merged scan does not bring it back.
            scanView.RemoveSelectAttendee += ScanBatchCheckinView_RemoveSelectAttendee;
            scanView.ClickSpace += space_Click;
            scanView.IncSearchResultStateChanged += ScanBatchCheckinView_IncSearchResultStateChanged;

            IsSuccessView = false;
            HasEditField = false;
        }

        /// <summary>
        /// Re-raises with the batch view as sender; the host must pass the new state back through
        /// incLatestSearchResultState on the next ShowBatchCheckinView call.
        /// </summary>
        private void ScanBatchCheckinView_IncSearchResultStateChanged(object sender, EventArgs e)
        {
            IncSearchResultStateChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// 存储增量搜索结果
        /// </summary>
        private void IncSearchResult(List<Attendee> attendees,bool incLatestSearchResultState)
        {
            // With merging off, or before any batch exists, the stored list starts empty. The new
            // results then replace it entirely.
            if(IncLatestSearchResult == null || !incLatestSearchResultState)
            {
                IncLatestSearchResult = new List<Attendee>();
            }

            // New results come first, followed by earlier entries whose AttendeeId is not among
            // them. Example: stored [A, B], new [B, C] gives [B, C, A].
            if (attendees != null && attendees.Any())
            {
                List<Attendee> newResult = attendees;
                foreach(var item in IncLatestSearchResult)
                {
                    bool exist = newResult.Exists(x => x.AttendeeId == item.AttendeeId);
                    if(!exist)
                    {
                        newResult.Add(item);
                    }
                }

                // When the new results are null or empty the stored list is kept as it is, so
                // merging with an empty scan leaves the batch unchanged.
                IncLatestSearchResult = newResult;
            }
        }
        #endregion

        private void Uc_SelectOrganizationCheckin(object sender, SelectOrganizationCheckinEventArgs e)
        {
            // Hidden and cleared before forwarding, and raised with this panel as sender so the
            // host can tell which panel the choice came from.
            this.Visible = false;
            this.ClearOldView();
            this.SelectOrganizationCheckin?.Invoke(this, e);
        }

        private void Uc_SearchOnline(object sender, SearchOnlineEventArgs e)
        {
            this.Visible = false;
            this.ClearOldView();
            // The online search request also hides and clears the panel first, the same as the
            // selection handlers.
            this.SearchOnline?.Invoke(this, e);
        }

        /// <summary>
        /// 指定人员进行签到
        /// </summary>
        public event EventHandler<SelectAttendeeCheckinEventArgs> SelectAttendeeCheckin;

        /// <summary>
        /// 指定单位进行签到
        /// </summary>
        public event EventHandler<SelectOrganizationCheckinEventArgs> SelectOrganizationCheckin;

        private void Uc_SelectAttendeeCheckin(object sender, SelectAttendeeCheckinEventArgs e)
        {
            this.Visible = false;
            this.ClearOldView();
            this.SelectAttendeeCheckin?.Invoke(this, e);
        }

        private void ScanBatchCheckinView_RemoveSelectAttendee(object sender, SelectAttendeeEventArgs e)
        {
            // Removal matches on AttendeeId, so every stored entry with that id goes, including
            // duplicates.
            if (e.SelectedAttendee != null)
            {
                if (this.IncLatestSearchResult != null)
                {
                    this.IncLatestSearchResult.RemoveAll(x => x.AttendeeId == e.SelectedAttendee.AttendeeId);
                }
            }
        }

        /// <summary>
        /// Wired to the panel itself, to picLoading and to every child view's ClickSpace, and
        /// passes along whichever control was clicked as sender.
        /// </summary>
        private void space_Click(object sender, EventArgs e)
        {
            ClickSpace?.Invoke(sender, e);
        }
    }
}
