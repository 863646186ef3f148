/*
 * Shows an embedded browser page for registering a new attendee, opened either from an attendee
 * list or from a scan view. Each constructor creates the browser, keeps its caller and hands this
 * view to an AddAttendeePresenter, whose mode and check flag depend on the caller. The presenter
 * starts when the control loads. When the page closes, the app goes back in MainContainer and then
 * refreshes the list after an add, or passes the returned code to the scan view for check-in.
 */
using System;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class UcAddAttendeeWebView : UcBase, IAddAttendeeView
    {
        public UcCefBrowser Browser { get;  }
        public Attendee DataContext { get; set; }
        public bool HasAdded { get; set; }

        private readonly AddAttendeePresenter _presenter;

        private UcScanView _scanView { get; set; }

        private UcAttendeeList _attendeeView { get; set; }

        public UcAddAttendeeWebView(UcAttendeeList attendeeView)
        {
            InitializeComponent();
            this.Browser = new UcCefBrowser(true)
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            Controls.Add(this.Browser);
            _attendeeView = attendeeView;
            // Only _attendeeView is set on this path, and the check flag is always false here.
            _presenter = new AddAttendeePresenter(this,"2",false,"extScreen");
        }
        public UcAddAttendeeWebView(UcScanView scanView)
        {
            InitializeComponent();
            this.Browser = new UcCefBrowser(true)
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            Controls.Add(this.Browser);
            _scanView = scanView;
            // Turns the check flag on when the scan view's settings use check direction or
            // check-in times.
            bool usedCheck = _scanView.DataContext.CheckDirection || _scanView.DataContext.UseCheckinTimes;
            _presenter = new AddAttendeePresenter(this,"1",usedCheck,"extScreen");
        }

        private void UcAddAttendeeWebView_Load(object sender, EventArgs e)
        {
            // Starts the presenter on Load, after the constructor has already added the browser.
            _presenter.InitView();
        }

        public void ClosePage()
        {
            this.SafeRunMethod(() => {
                MainContainer.GoBack(false);
                // Only the list path refreshes, because _attendeeView is null when the page was
                // opened from the scan view. The refresh also needs HasAdded to be set.
                if (_attendeeView != null && HasAdded)
                {
                    _attendeeView.RefreshView();
                }
                return;
            });
            base.Dispose();
        }

        public void ClosePageWithCheckin(string checkinCode)
        {
            this.SafeRunMethod(() =>
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_Successful", "添加成功"), "");
                MainContainer.GoBack(false);
                if (_scanView != null)
                {
                    // Places the returned code in the scan input and starts the same
                    // search-and-check-in as pressing Enter. The task is not awaited, so Dispose
                    // below runs straight away.
                    _scanView.tipTextBoxInput.Text = checkinCode;
                    _scanView.DoSearchCheckinAsync("回车签到", "").ConfigureAwait(false);
                }
                this.Dispose();
                return;
            });
        }
    }
}
