/*
 * Shows exhibitor statistics as summary counts plus three grids: check-in points, access points
 * and attendee types. The presenter is created in the constructor with this control as its view.
 * RefreshView asks it to reload whenever the control loads or either date picker changes.
 * RenderView and the three search handlers redraw everything from DataContext without reloading,
 * so keyword filters only narrow data already fetched. The export links hand a presenter export
 * method to one shared save-dialog routine.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Statistics
{
    public partial class UcExhibitorStatisticsView : UcBase, IExhibitorStatisticsView
    {
        /// <summary>
        /// Created once in the constructor with this control as its view; every refresh and export
        /// goes through it.
        /// </summary>
        private readonly ExhibitorStatisticsPersenter _persenter;

        /// <summary>
        /// RenderStatistics reads this; while it or its Statistics is null, a render changes
        /// nothing and the previous values stay on screen.
        /// </summary>
        public ExhibitorStatistics DataContext { get; set; }
        /// <summary>
        /// Constant empty string; nothing in this control changes it.
        /// </summary>
        public string CheckinPointType => "";
        /// <summary>
        /// Set only by the search handlers; null until the first search, and null or whitespace
        /// means no filter.
        /// </summary>
        public string SearchKeywords { get; private set; }
        public string SearchAccessKeywords { get; private set; }
        public string SearchTypeNameKeywords { get; private set; }
        /// <summary>
        /// When the IsNull extension reports the picker value as null, the start of the range is
        /// open; TimeTo works the same for the end.
        /// </summary>
        public DateTime? TimeFrom => timeFrom.Value.IsNull() ? (DateTime?)null : timeFrom.Value;
        public DateTime? TimeTo => timeTo.Value.IsNull() ? (DateTime?)null : timeTo.Value;
        /// <summary>
        /// 未限定时间段时为全部统计
        /// </summary>
        public bool IsQueryAll => TimeFrom == null && TimeTo == null;

        /// <summary>
        /// Designer controls are created before the presenter, so they already exist when the
        /// presenter is given this view.
        /// </summary>
        public UcExhibitorStatisticsView()
        {
            InitializeComponent();
            _persenter = new ExhibitorStatisticsPersenter(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips the data load in the forms designer; at run time the first fetch starts as
            // soon as the control loads.
            if (!DesignMode)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Redraws the current DataContext; it fetches nothing.
        /// </summary>
        public void RenderView()
        {
            RenderStatistics();
        }

        /// <summary>
        /// async void returns to the caller at the first await, so callers cannot wait for the
        /// refresh or catch its exceptions. Two refreshes started back to back can both be running
        /// at once.
        /// </summary>
        public async void RefreshView()
        {
            await _persenter.RefreshExhibitorStatistics();
        }

        /// <summary>
        /// The callback gets the chosen path and reports success. The message appears only when the
        /// dialog returns OK and the callback returns true; cancelling or a false result shows
        /// nothing.
        /// </summary>
        private void Export(Func<string, bool> export)
        {
            saveFileDialog.Filter = "Excel|*.xlsx";
            if (saveFileDialog.ShowDialog() == DialogResult.OK && export(saveFileDialog.FileName))
            {
                ShowMessage("导出成功");
            }
        }

        /// <summary>
        /// Each export link only picks which presenter method writes the file; choosing the path
        /// and confirming are shared.
        /// </summary>
        private void lblExportCheckinStats_Click(object sender, EventArgs e) => Export(_persenter.ExportCheckinStats);

        private void lblExportAccessStats_Click(object sender, EventArgs e) => Export(_persenter.ExportAttendedStats);

        private void lblExportAtteTypeStats_Click(object sender, EventArgs e) => Export(_persenter.ExportExportAtteTypeStats);

        /// <summary>
        /// Stores the keyword and re-filters the cached data; no new fetch happens, so a fetch that
        /// arrives later is filtered with the same keyword.
        /// </summary>
        private void ucSearchInput_Search(object sender, CheckinPoints.SearchEventArgs e)
        {
            SearchKeywords = e.SearchText;
            RenderStatistics();
        }

        private void ucSearchInputAccess_Search(object sender, CheckinPoints.SearchEventArgs e)
        {
            SearchAccessKeywords = e.SearchText;
            RenderStatistics();
        }

        private void ucSearchInputAttendeeType_Search(object sender, CheckinPoints.SearchEventArgs e)
        {
            SearchTypeNameKeywords = e.SearchText;
            RenderStatistics();
        }

        /// <summary>
        /// Each assignment raises ValueChanged, and so a RefreshView, only if the value actually
        /// changes; setting both pickers can start two refreshes.
        /// </summary>
        private void queryAll_Click(object sender, EventArgs e)
        {
            timeFrom.Value = timeFrom.MinDate;
            timeTo.Value = timeTo.MinDate;
        }

        /// <summary>
        /// Covers the whole current day, from 00:00:00 to 23:59:59, as the next midnight minus one
        /// second.
        /// </summary>
        private void queryToday_Click(object sender, EventArgs e)
        {
            timeFrom.Value = DateTime.Today;
            timeTo.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        private void timeFrom_ValueChanged(object sender, EventArgs e) => RefreshView();

        private void timeTo_ValueChanged(object sender, EventArgs e) => RefreshView();

        /// <summary>
        /// Fills the summary labels, then rebuilds the three grids, applying each grid's own
        /// keyword.
        /// </summary>
        private void RenderStatistics()
        {
            if (DataContext != null && DataContext.Statistics != null)
            {
                // The update time is shown as month.day hour:minute after the localized prefix.
                MainContainer?.SetNavSubTitle(ResourceVisitor.GetString("ReportView_Visitor_LatestUpdateTimeTitle", "更新于") + DataContext.Statistics.LatestUpdateTime.ToString("MM.dd HH:mm"));
                MainContainer?.SetRefreshBtnVisible(true);
                // The "not yet" counts are meaningful only for the whole event, so they are hidden
                // whenever a time range is set.
                lblUnCheckinCountTitle.Visible = lblTotalExhibitorCountOfNotCheckin.Visible
                = lblUnPrintedCountTitle.Visible = lblTotalCertificateCountOfNotPrint.Visible
                = lblUnReceivedCountTitle.Visible = lblTotalCertificateCountOfNotRecived.Visible
                = lblUnAttendedCountTitle.Visible = lblTotalExhibitorMemberCountOfNotAttended.Visible
                = IsQueryAll;
                var statisticsData = DataContext.Statistics;
                lblTotalExhibitorCount.Text = string.Format("{0}", statisticsData.ExhibitorCount);
                lblTotalExhibitorMemberCount.Text = string.Format("{0}", statisticsData.ExhibitorMemberCount);
                lblTotalExhibitorCountOfCheckin.Text = string.Format("{0}", statisticsData.ExhibitorCountOfSignedIn);
                // Clamped at zero. For example, 10 exhibitors with 12 signed in shows 0, not -2.
                var exhibitorCountOfNoCheckin = statisticsData.ExhibitorCount - statisticsData.ExhibitorCountOfSignedIn;
                lblTotalExhibitorCountOfNotCheckin.Text = string.Format("{0}", exhibitorCountOfNoCheckin > 0 ? exhibitorCountOfNoCheckin : 0);
                lblTotalCertificateCountOfPrint.Text = string.Format("{0}", statisticsData.ExhibitorMemberCountOfCertificate);
                var unPrintCeritificateCount = statisticsData.ExhibitorMemberCount - statisticsData.ExhibitorMemberCountOfCertificate;
                lblTotalCertificateCountOfNotPrint.Text = string.Format("{0}", unPrintCeritificateCount > 0 ? unPrintCeritificateCount : 0);
                // Certificate receipt is shown only for the unbounded query. With a range the
                // received label shows "--", and the hidden not-received label keeps its old text.
                if (IsQueryAll)
                {
                    lblTotalCertificateCountOfRecived.Text = string.Format("{0}", statisticsData.ExhibitorMemberCountOfReceivedCertificate);
                    var unReceivedCount = statisticsData.ExhibitorMemberCount - statisticsData.ExhibitorMemberCountOfReceivedCertificate;
                    lblTotalCertificateCountOfNotRecived.Text = string.Format("{0}", unReceivedCount > 0 ? unReceivedCount : 0);
                }
                else
                {
                    lblTotalCertificateCountOfRecived.Text = "--";
                }
                lblTotalExhibitorMemberCountOfAttended.Text = string.Format("{0}", statisticsData.ExhibitorMemberCountOfAttended);
                var unAttendedCount = statisticsData.ExhibitorMemberCount - statisticsData.ExhibitorMemberCountOfAttended;
                lblTotalExhibitorMemberCountOfNotAttended.Text = string.Format("{0}", unAttendedCount > 0 ? unAttendedCount : 0);
                // Without CategStats none of the grids are touched and they keep their previous
                // rows.
                if (DataContext.CategStats != null)
                {
                    List<OrganizationCheckinStatistics> checkinPointstatistics = DataContext.CategStats.OrganizationCheckinStatisticsList;
                    if (checkinPointstatistics != null)
                    {
                        // Contains is an ordinal, case-sensitive substring match. ToList builds a
                        // new list, so the list in DataContext stays unfiltered for later
                        // searches.
                        if (!string.IsNullOrWhiteSpace(SearchKeywords))
                            checkinPointstatistics = checkinPointstatistics.Where(x => x.CheckinPointName.Contains(SearchKeywords)).ToList();
                    }
                    List<AttendStatistics> checkinPointAccessstatistics = DataContext.CategStats.AttendStatisticsList;
                    if (checkinPointAccessstatistics != null)
                    {
                        if (!string.IsNullOrWhiteSpace(SearchAccessKeywords))
                            checkinPointAccessstatistics = checkinPointAccessstatistics.Where(x => x.CheckinPointName.Contains(SearchAccessKeywords)).ToList();
                    }
                    List<ExhibitorTypeStatistics> attendeeTypeStatistics = DataContext.CategStats.AttendeeTypeStatisticsList;
                    if (attendeeTypeStatistics != null)
                    {
                        if (!string.IsNullOrWhiteSpace(SearchTypeNameKeywords))
                            attendeeTypeStatistics = attendeeTypeStatistics.Where(x => x.TypeName.Contains(SearchTypeNameKeywords)).ToList();
                    }
                    // A null list leaves this grid as it was.
                    if (checkinPointstatistics != null)
                    {
                        // Columns are dropped and rebuilt on every render, with the current column
                        // count passed as each new column's index.
                        dgvCheckinPointStatics.Rows.Clear();
                        dgvCheckinPointStatics.Columns.Clear();
                        dgvCheckinPointStatics.Columns.Add(GetColumn("colCheckPointName", ResourceVisitor.GetString("Dgv_Cloumn_CheckinPointName", "签到点名称"), dgvCheckinPointStatics.Columns.Count, 400));
                        dgvCheckinPointStatics.Columns.Add(GetColumn("colCompaniesCountOfCheckin", ResourceVisitor.GetString("Dgv_Cloumn_CompaniesCountOfCheckin", "已签到展商"), dgvCheckinPointStatics.Columns.Count, 427));
                        // Rows follow CreatedDate order, and each row's Tag keeps its source
                        // statistics item.
                        foreach (var item in checkinPointstatistics.OrderBy(p => p.CreatedDate))
                        {
                            object[] rowData = new object[]
                            {
                                item.CheckinPointName,
                                item.CheckinOrganizationCount
                            };
                            dgvCheckinPointStatics.Rows.Add(rowData);
                            // The row just added is always the last one, so Count - 1 addresses it
                            // for the Tag.
                            dgvCheckinPointStatics.Rows[dgvCheckinPointStatics.Rows.Count - 1].Tag = item;
                        }
                    }
                    if (checkinPointAccessstatistics != null)
                    {
                        dgvCheckinPointAccessStatics.Rows.Clear();
                        dgvCheckinPointAccessStatics.Columns.Clear();
                        dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colCheckPointName", ResourceVisitor.GetString("Dgv_Cloumn_AccessCheckinPointName", "门禁点名称"), dgvCheckinPointAccessStatics.Columns.Count, 220));
                        dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colAttendees", ResourceVisitor.GetString("Dgv_Cloumn_Attendees", "已入场人数"), dgvCheckinPointAccessStatics.Columns.Count, 150));
                        dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colAttended_Visits", ResourceVisitor.GetString("Dgv_Cloumn_Attended_Visits", "已入场人次"), dgvCheckinPointAccessStatics.Columns.Count, 150));
                        dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colExitants", ResourceVisitor.GetString("Dgv_Cloumn_Exitants", "已出场人数"), dgvCheckinPointAccessStatics.Columns.Count, 150));
                        dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colExitants_Visits", ResourceVisitor.GetString("Dgv_Cloumn_Exitants_Visits", "已出场人次"), dgvCheckinPointAccessStatics.Columns.Count, 150));
                        // Access rows are also ordered by CreatedDate.
                        foreach (var item in checkinPointAccessstatistics.OrderBy(p => p.CreatedDate))
                        {
                            // Exit counts apply only to points where CheckDirection is true; the
                            // other points show "--" in both exit columns.
                            object[] rowData = new object[]
                            {
                                item.CheckinPointName,
                                item.ExhibitorMemberCountOfAttended,
                                item.ExhibitorMemberRecordCountOfAttended,
                                item.CheckDirection ? $"{item.ExhibitorMemberCountOfAttendedOut}" : "--",
                                item.CheckDirection ? $"{item.ExhibitorMemberRecordCountOfAttendedOut}" : "--"
                            };
                            dgvCheckinPointAccessStatics.Rows.Add(rowData);
                            dgvCheckinPointAccessStatics.Rows[dgvCheckinPointAccessStatics.Rows.Count - 1].Tag = item;
                        }
                    }
                    // Unlike the other two grids, this one is cleared and gets its headers even
                    // when the type list is null, leaving headers with no rows.
                    dgvAttendeeTypeStatics.Columns.Clear();
                    dgvAttendeeTypeStatics.Rows.Clear();
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colTypeName", ResourceVisitor.GetString("Dgv_Cloumn_ExhibitorCategory", "参展商类别"), dgvAttendeeTypeStatics.Columns.Count, 180));
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colExhibitorCount", ResourceVisitor.GetString("Dgv_Cloumn_CompaniesCount", "展商数"), dgvAttendeeTypeStatics.Columns.Count, 140));
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colSignedInCount", ResourceVisitor.GetString("Dgv_Cloumn_CompaniesCountOfCheckin", "已签到展商"), dgvAttendeeTypeStatics.Columns.Count, 120));
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colPrintedCount", ResourceVisitor.GetString("Dgv_Cloumn_PrintedCount", "已打印"), dgvAttendeeTypeStatics.Columns.Count, 80));
                    // The received-certificate column exists only for the unbounded query. Without
                    // it the attended column widens from 140 to 280.
                    if (IsQueryAll)
                    {
                        dgvAttendeeTypeStatics.Columns.Add(GetColumn("colCertificateReceivedCount", ResourceVisitor.GetString("Dgv_Cloumn_CertificateReceivedCount", "已领证"), dgvAttendeeTypeStatics.Columns.Count, 160));
                    }
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colAttendedCount", ResourceVisitor.GetString("Dgv_Cloumn_Attendees", "已入场"), dgvAttendeeTypeStatics.Columns.Count, IsQueryAll ? 140 : 280));
                    if (attendeeTypeStatistics != null)
                    {
                        // Type rows keep the source order; no sorting is applied here.
                        foreach (var item in attendeeTypeStatistics)
                        {
                            // Each row must line up with the columns just built: five values for a
                            // ranged query, six when IsQueryAll adds the certificate count.
                            var rowData = new List<object>()
                            {
                                item.TypeName,
                                item.ExhibitorCount,
                                item.SignedInCount,
                                item.PrintedCount
                            };
                            if (IsQueryAll)
                            {
                                rowData.Add(item.CertificateReceivedCount);
                            }
                            rowData.Add(item.AttendedCount);
                            dgvAttendeeTypeStatics.Rows.Add(rowData.ToArray());
                            dgvAttendeeTypeStatics.Rows[dgvAttendeeTypeStatics.Rows.Count - 1].Tag = item;
                        }
                    }
                }
            }
        }
    }
}
