/*
 * 小型活动快速新增参会人：选门票、填基本信息，保存成功后触发 CreateAttendeeSuccessed 并返回上一页。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class UcQuickyCreateAttendee : UcBase, IQuickyCreateAttendeeView
    {
        private readonly QuickyCreateAttendeePersenter _persenter;

        /// <summary>
        /// Raised only when the presenter returns a non-null attendee, just before navigating back.
        /// </summary>
        public event EventHandler CreateAttendeeSuccessed;

        /// <summary>
        /// 打开本视图的页面名称
        /// </summary>
        public string From { get; }

        public UcQuickyCreateAttendee(string from)
        {
            InitializeComponent();
            From = from;
            // Built after InitializeComponent and From, so the view it receives already has its
            // controls and From.
            _persenter = new QuickyCreateAttendeePersenter(this);
        }

        public Attendee DataContext { get; set; }
        public Dictionary<string, string> Tickets { get; set; }
        public string FullName { get => txtFullName.Text.Trim(); set => txtFullName.Text = value; }
        public string Mobile { get => txtMobile.Text.Trim(); set => txtMobile.Text = value; }
        public string Email { get => txtEmail.Text.Trim(); set => txtEmail.Text = value; }
        public string Company { get => txtCompany.Text.Trim(); set => txtCompany.Text = value; }
        public string Position { get => txtPosition.Text.Trim(); set => txtPosition.Text = value; }
        public string Remark { get => txtRemark.Text.Trim(); set => txtRemark.Text = value; }
        /// <summary>
        /// Null when nothing is selected; otherwise the Key of the selected Tickets entry, through
        /// the ValueMember set in RenderView.
        /// </summary>
        public string TicketId => cmbTicket.SelectedValue as string;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer so the presenter runs only at run time, once the control
            // loads.
            if (!DesignMode)
            {
                _persenter.InitView();
            }
        }

        public void RenderView()
        {
            cmbTicket.DisplayMember = "Value";
            cmbTicket.ValueMember = "Key";
            // Binds KeyValuePair entries, so Key is the ticket id and Value the shown name;
            // Tickets is read at call time, and null binds an empty list.
            cmbTicket.DataSource = (Tickets ?? new Dictionary<string, string>()).ToList();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the presenter goes to HandleException instead of escaping
                // this async void handler; a null result leaves the page open with nothing raised.
                var attendee = await _persenter.QuickyCreateAttendeeAsync();
                if (attendee != null)
                {
                    // The event fires before GoBack, so handlers run while this view is still
                    // current.
                    CreateAttendeeSuccessed?.Invoke(this, EventArgs.Empty);
                    MainContainer.GoBack();
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving or raising CreateAttendeeSuccessed.
            MainContainer.GoBack();
        }
    }
}
