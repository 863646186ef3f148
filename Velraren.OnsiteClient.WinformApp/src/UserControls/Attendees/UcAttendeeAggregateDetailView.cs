/*
 * Wraps one attendee's details in a tab control. The constructor rejects a null attendee, creates
 * the base info view for that attendee, docks it to fill the single basic info tab, and titles the
 * control with the attendee's full name.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    /// <summary>
    /// 参与人聚合信息
    /// </summary>
    public partial class UcAttendeeAggregateDetailView : UcBase
    {
        private readonly Attendee _attendee;
        private readonly UcAttendeeBaseInfoView _baseInfoView;

        public UcAttendeeAggregateDetailView(Attendee attendee)
        {
            // A null attendee is refused before InitializeComponent, so no child controls are ever
            // built without one.
            _attendee = attendee ?? throw new ArgumentNullException(nameof(attendee));

            InitializeComponent();

            _baseInfoView = new UcAttendeeBaseInfoView(attendee)
            {
                Dock = DockStyle.Fill
            };

            tabBaseInfo.Controls.Add(_baseInfoView);

            Title = attendee.FullName;

            tabBaseInfo.Text = ResourceVisitor.GetString("ViewAttendeeDetail_Tab_BasicInfo", "基本信息");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
