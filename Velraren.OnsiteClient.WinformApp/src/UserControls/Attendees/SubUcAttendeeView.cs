/*
 * Hosts a tab control with one attendee list per category and forwards each batch action to the
 * list on the selected tab. The constructor reads ClientRuntimes.Settings to decide which tabs
 * exist. It builds a list view for each tab it keeps and sizes the tab headers from the longest
 * localized title. Every public action compares tabControl.SelectedTab with each page in turn and
 * awaits the matching list's method, so only the visible category is affected. Switching tabs
 * reloads the current page of the newly shown list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class SubUcAttendeeView : UcBase
    {
        /// <summary>
        /// Created only when IsExhibitionBvent is set; in other events it stays null and its tab
        /// page is removed.
        /// </summary>
        private readonly SubUcAttendeeListView _attendeeView;
        /// <summary>
        /// Like _attendeeView, this exists only for exhibition events and is null otherwise.
        /// </summary>
        private readonly SubUcAttendeeListView _exhibitorMemberView;
        /// <summary>
        /// Always created, because the audience tab is never removed.
        /// </summary>
        private readonly SubUcAttendeeListView _audienceView;
        /// <summary>
        /// Always created, even for light events where the staff tab page is removed and this view
        /// is never shown.
        /// </summary>
        private readonly SubUcAttendeeListView _staffView;

        public SubUcAttendeeView()
        {
            InitializeComponent();
            // Each title comes from the resource lookup, with the Chinese text as fallback. The
            // titles are set before any view is built because the header width below is computed
            // from them.
            tabStaff.Text = ResourceVisitor.GetString("DataManage_SubTab_Staff", "工作人员");
            tabAudience.Text = ResourceVisitor.GetString("DataManage_SubTab_Audience", "观众");
            tabAttendee.Text = ResourceVisitor.GetString("DataManage_SubTab_Attendee", "同期活动嘉宾");
            tabExhibitorMember.Text = ResourceVisitor.GetString("DataManage_SubTab_ExhibitorMember", "展商证件人员");
            // Collects the titles of the tabs that stay visible, and its longest entry sets the
            // header width. The audience title is always included because that tab is always
            // shown.
            var list = new List<string>{tabAudience.Text};
            // The filter argument picks which category this list shows; all four views are built
            // the same way apart from it.
            _audienceView = new SubUcAttendeeListView(AttendeeExhibitionFilters.Audience, true)
            {
                Dock = DockStyle.Fill,
            };
            tabAudience.Controls.Add(_audienceView);
            _staffView = new SubUcAttendeeListView(AttendeeExhibitionFilters.Staff, true)
            {
                Dock = DockStyle.Fill,
            };
            tabStaff.Controls.Add(_staffView);
            // Exhibition events keep all four tabs and fill the two exhibition-only views; every
            // other event removes those pages instead.
            if (ClientRuntimes.Settings.IsExhibitionBvent)
            {
                _attendeeView = new SubUcAttendeeListView(AttendeeExhibitionFilters.DefaultAttendee, true)
                {
                    Dock = DockStyle.Fill,
                };
                tabAttendee.Controls.Add(_attendeeView);
                _exhibitorMemberView = new SubUcAttendeeListView(AttendeeExhibitionFilters.ExhibitorMember, true)
                {
                    Dock = DockStyle.Fill,
                };
                tabExhibitorMember.Controls.Add(_exhibitorMemberView);
                list.Add(tabAttendee.Text);
                list.Add(tabExhibitorMember.Text);
                list.Add(tabStaff.Text);
                // Length counts characters, not pixels. For example, a longest title of 6
                // characters gives 6 + 140 = 146 px per tab. The designer sets SizeMode to Fixed,
                // so every tab gets this same width.
                var maxTextLength = list.Max(text => text.Length);
                tabControl.ItemSize = new Size((maxTextLength + 140), 48);
            }
            else
            {
                // The removed pages never received a view, which matches the null fields in this
                // branch.
                tabControl.TabPages.Remove(tabExhibitorMember);
                tabControl.TabPages.Remove(tabAttendee);
                if (ClientRuntimes.Settings.IsLightBvent)
                {
                    // Light events show only the audience tab, so the staff title is left out of
                    // the width calculation.
                    tabControl.TabPages.Remove(tabStaff);
                }
                else
                {
                    // Non-light events keep the staff tab, so its title takes part in the width
                    // calculation.
                    list.Add(tabStaff.Text);
                }
                var maxTextLength = list.Max(text => text.Length);
                // Uses a smaller padding on the same character count; for example, a 4-character
                // longest title gives 64 px.
                tabControl.ItemSize = new Size((maxTextLength + 60), 48);
            }
        }

        /// <summary>
        /// Checks the tabs in a fixed order and returns after the first match; if no known tab is
        /// selected it does nothing. The batch and export methods below follow the same pattern.
        /// </summary>
        public async Task BatchPrintBadgeAsync()
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                await _attendeeView.BatchPrintBadgeAsync();
                return;
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                await _exhibitorMemberView.BatchPrintBadgeAsync();
                return;
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                await _audienceView.BatchPrintBadgeAsync();
                return;
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                await _staffView.BatchPrintBadgeAsync();
                return;
            }
        }

        /// <summary>
        /// Binds RFID tags only for the list on the selected tab.
        /// </summary>
        public async Task BatchBindRfidAsync()
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                await _attendeeView.BatchBindRfidAsync();
                return;
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                await _exhibitorMemberView.BatchBindRfidAsync();
                return;
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                await _audienceView.BatchBindRfidAsync();
                return;
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                await _staffView.BatchBindRfidAsync();
                return;
            }
        }

        /// <summary>
        /// Syncs photos only for the list on the selected tab.
        /// </summary>
        public async Task BatchSyncAvatarAsync()
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                await _attendeeView.BatchSyncAvatarAsync();
                return;
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                await _exhibitorMemberView.BatchSyncAvatarAsync();
                return;
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                await _audienceView.BatchSyncAvatarAsync();
                return;
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                await _staffView.BatchSyncAvatarAsync();
                return;
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when no known tab is selected, so callers must
        /// check for null.
        /// </summary>
        public async Task<List<Attendee>> GetSelectedAttendeesAsync()
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                return await _attendeeView.GetSelectedAttendeesAsync();
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                return await _exhibitorMemberView.GetSelectedAttendeesAsync();
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                return await _audienceView.GetSelectedAttendeesAsync();
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                return await _staffView.GetSelectedAttendeesAsync();
            }
            return null;
        }

        /// <summary>
        /// Exports only the list on the selected tab.
        /// </summary>
        public async Task ExportAsync()
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                await _attendeeView.ExportAsync();
                return;
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                await _exhibitorMemberView.ExportAsync();
                return;
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                await _audienceView.ExportAsync();
                return;
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                await _staffView.ExportAsync();
                return;
            }
        }

        /// <summary>
        /// The flag is passed unchanged to the selected list's full refresh and defaults to false.
        /// </summary>
        public async Task FullRefreshAsync(bool isReSyncESAttendee = false)
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                await _attendeeView.FullRefreshAsync(isReSyncESAttendee);
                return;
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                await _exhibitorMemberView.FullRefreshAsync(isReSyncESAttendee);
                return;
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                await _audienceView.FullRefreshAsync(isReSyncESAttendee);
                return;
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                await _staffView.FullRefreshAsync(isReSyncESAttendee);
                return;
            }
        }

        /// <summary>
        /// Checks in only the people in the selected tab's list.
        /// </summary>
        public async Task BatchCheckinAsync()
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                await _attendeeView.BatchCheckinAsync();
                return;
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                await _exhibitorMemberView.BatchCheckinAsync();
                return;
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                await _audienceView.BatchCheckinAsync();
                return;
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                await _staffView.BatchCheckinAsync();
                return;
            }
        }

        /// <summary>
        /// 添加观众
        /// </summary>
        public async Task AddExhibitionAttendeeAsync()
        {
            // Always uses the guest list, whatever tab is selected; that view exists only in
            // exhibition events.
            await _attendeeView.AddExhibitionAttendee();
        }

        /// <summary>
        /// 导入观众
        /// </summary>
        public async Task ImportExhibitionAttendees()
        {
            // Like adding, this always goes to the guest list, which exists only in exhibition
            // events.
            await _attendeeView.ImportExhibitionAttendees();
        }

        /// <summary>
        /// Reloads only the current page of the selected list, which is lighter than
        /// FullRefreshAsync.
        /// </summary>
        public void RefreshView()
        {
            if (tabControl.SelectedTab == tabAttendee)
            {
                _attendeeView.RefreshCurrentPage();
                return;
            }
            if (tabControl.SelectedTab == tabExhibitorMember)
            {
                _exhibitorMemberView.RefreshCurrentPage();
                return;
            }
            if (tabControl.SelectedTab == tabAudience)
            {
                _audienceView.RefreshCurrentPage();
                return;
            }
            if (tabControl.SelectedTab == tabStaff)
            {
                _staffView.RefreshCurrentPage();
                return;
            }
        }

        /// <summary>
        /// Runs on every tab switch, so each list refreshes its page as it becomes visible.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshView();
        }
    }
}
