/*
 * A WinForms user control that shows attendee statistics: summary counts plus four grids, one each
 * for check-in points, access points, attendee types and session tags. Data comes from an
 * AttendeeStatisticsPersenter built around this control; RefreshView awaits the presenter's
 * refresh, and BindingData redraws everything from DataContext. The check-in point type combo and
 * the four search boxes only filter the data already held and rebind, while changing either time
 * picker calls RefreshView again. When no time range is set (IsQueryAll), the "not yet" counts and
 * certificate figures are shown; otherwise they are hidden or replaced by "--". The export links
 * ask for an .xlsx path and hand it to a presenter export method.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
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
    public partial class UcCheckinRecordStatisticsView : UcBase, IAttendeeStatisticsView
    {
        #region Types

        /// <summary>
        /// Options for the check-in point type combo: the Key is the localized display text and the
        /// Value is the type code matched against CheckinPointType in BindingData. The first entry,
        /// "All", has an empty value, which BindingData treats as no filter. Because the list is
        /// static readonly, the texts are resolved once, when the class is initialized.
        /// </summary>
        private static readonly List<KeyValuePair<string, string>> Types = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>(ResourceVisitor.GetString("System_Enum_CheckinPointType_All", "全部"), ""),
            new KeyValuePair<string, string>(ResourceVisitor.GetString("System_Enum_CheckinPointType_Register", "注册签到"), "Register"),
            new KeyValuePair<string, string>(ResourceVisitor.GetString("System_Enum_CheckinPointType_Meeting", "会场签到"), "Meeting"),
            new KeyValuePair<string, string>(ResourceVisitor.GetString("System_Enum_CheckinPointType_Agenda", "日程签到"), "Agenda"),
            new KeyValuePair<string, string>(ResourceVisitor.GetString("System_Enum_CheckinPointType_Transfer", "接送机签到"), "Transfer"),
            new KeyValuePair<string, string>(ResourceVisitor.GetString("System_Enum_CheckinPointType_Restaurant", "餐饮签到"), "Restaurant"),
            new KeyValuePair<string, string>(ResourceVisitor.GetString("System_Enum_CheckinPointType_Stay", "住宿签到"), "Stay")
        };

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Created once in the constructor with this control as its view and used for refreshing
        /// and all exports.
        /// </summary>
        private readonly AttendeeStatisticsPersenter _persenter;

        public UcCheckinRecordStatisticsView()
        {
            InitializeComponent();
            _persenter = new AttendeeStatisticsPersenter(this);
            cmbCheckinPointType.DisplayMember = "Key";
            cmbCheckinPointType.ValueMember = "Value";
            // DataSource is assigned after DisplayMember and ValueMember, so the combo binds with
            // both members already set.
            cmbCheckinPointType.DataSource = Types;
        }

        #endregion

        #region Properties

        public AttendeeStatistics DataContext { get; set; }
        /// <summary>
        /// Yields the selected option's Value string: "" for All, or null when SelectedValue is not
        /// a string.
        /// </summary>
        public string CheckinPointType => cmbCheckinPointType.SelectedValue as string;
        public string SearchKeywords { get; private set; }
        public string SearchAttendeeTypeKeywords { get; private set; }
        public string SearchAccessKeywords { get; private set; }
        public string SearchTagKeywords { get; private set; }
        /// <summary>
        /// Each bound is null when the IsNull extension reports the picker's value as null;
        /// otherwise it is the picker's date and time.
        /// </summary>
        public DateTime? TimeFrom => timeFrom.Value.IsNull() ? (DateTime?)null : timeFrom.Value;
        public DateTime? TimeTo => timeTo.Value.IsNull() ? (DateTime?)null : timeTo.Value;
        /// <summary>
        /// 未限定时间段时为全部统计
        /// </summary>
        public bool IsQueryAll => TimeFrom == null && TimeTo == null;

        #endregion

        #region Event Handler(s)

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The DesignMode check keeps the presenter from being called while the control is
            // shown in the designer.
            if (!DesignMode)
            {
                RefreshView();
            }
        }

        public void RenderView()
        {
            BindingData();
        }

        /// <summary>
        /// An async void method, so callers such as the picker handlers go on without waiting for
        /// the refresh to finish.
        /// </summary>
        public async void RefreshView()
        {
            await _persenter.RefreshAttendeeStatistics();
        }

        /// <summary>
        /// Takes a presenter export method that receives the chosen file path and returns whether
        /// it succeeded.
        /// </summary>
        private void Export(Func<string, bool> export)
        {
            saveFileDialog.Filter = "Excel|*.xlsx";
            // Because of the && short-circuit, the export runs only after the user confirms a
            // path, and the message appears only when the export returns true; a false result
            // shows nothing here.
            if (saveFileDialog.ShowDialog() == DialogResult.OK && export(saveFileDialog.FileName))
            {
                ShowMessage("导出成功");
            }
        }

        private void lblExportCheckinStats_Click(object sender, EventArgs e) => Export(_persenter.ExportCheckinStats);

        private void lblExportAccessStats_Click(object sender, EventArgs e) => Export(_persenter.ExportAttendedStats);

        private void lblExportAtteTypeStats_Click(object sender, EventArgs e) => Export(_persenter.ExportExportAtteTypeStats);

        private void lblExportTagStats_Click(object sender, EventArgs e) => Export(_persenter.ExportCheckinTagStats);

        /// <summary>
        /// Each search handler stores its text in the matching property and rebinds from the
        /// current DataContext without asking the presenter for new data; this handler filters the
        /// check-in point grid.
        /// </summary>
        private void ucSearchInput_Search(object sender, CheckinPoints.SearchEventArgs e)
        {
            SearchKeywords = e.SearchText;
            BindingData();
        }

        private void ucSearchInputAccess_Search(object sender, CheckinPoints.SearchEventArgs e)
        {
            SearchAccessKeywords = e.SearchText;
            BindingData();
        }

        private void ucSearchInputAttendeeType_Search(object sender, CheckinPoints.SearchEventArgs e)
        {
            SearchAttendeeTypeKeywords = e.SearchText;
            BindingData();
        }

        private void ucSearchInputTag_Search(object sender, CheckinPoints.SearchEventArgs e)
        {
            SearchTagKeywords = e.SearchText;
            BindingData();
        }

        /// <summary>
        /// A type change is also applied locally by rebinding; no new query is made.
        /// </summary>
        private void cmbCheckinPointType_SelectedIndexChanged(object sender, EventArgs e) => BindingData();

        /// <summary>
        /// Moves both pickers to their minimum dates. Each assignment that changes a value raises
        /// ValueChanged, so this can start up to two refreshes.
        /// </summary>
        private void queryAll_Click(object sender, EventArgs e)
        {
            timeFrom.Value = timeFrom.MinDate;
            timeTo.Value = timeTo.MinDate;
        }

        private void queryToday_Click(object sender, EventArgs e)
        {
            // Sets the range to the whole of today: Today is midnight, AddDays(1) gives the next
            // midnight, and AddSeconds(-1) brings it back to 23:59:59 today.
            timeFrom.Value = DateTime.Today;
            timeTo.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// Time changes need new data from the presenter, unlike the keyword and type filters,
        /// which only rebind.
        /// </summary>
        private void timeFrom_ValueChanged(object sender, EventArgs e) => RefreshView();

        private void timeTo_ValueChanged(object sender, EventArgs e) => RefreshView();

        #endregion

        #region Instance Method(s)

        /// <summary>
        /// Rebuilds the summary labels and every grid, columns included, on each call. The column
        /// set can therefore differ between calls, for example by the certificate column.
        /// </summary>
        private void BindingData()
        {
           
        // Visibility is set before the null checks, so it follows IsQueryAll even when there is no
        // data yet.
        lblUnCheckinCountTitle.Visible = IsQueryAll;
            lblUnCheckinCount.Visible = IsQueryAll;

            lblNotPrintedCountTitle.Visible = IsQueryAll;
            lblNotPrintedCount.Visible = IsQueryAll;

            lblCertificateNotReceviedTitle.Visible = IsQueryAll;
            lblCertificateNotReceviedCount.Visible = IsQueryAll;

            lblAccessOfUnAttendedTitle.Visible = IsQueryAll;
            lblAccessOfUnAttendedCount.Visible = IsQueryAll;

            // With no DataContext or no Statistics, only visibility changes; labels and grids keep
            // whatever they showed before.
            if (DataContext != null && DataContext.Statistics != null)
            {
                // The subtitle is the localized "updated at" prefix followed by LatestUpdateTime
                // in MM.dd HH:mm format.
                MainContainer?.SetNavSubTitle($"{ResourceVisitor.GetString("ReportView_Visitor_LatestUpdateTimeTitle", "更新于")}{DataContext.Statistics.LatestUpdateTime:MM.dd HH:mm}");
                MainContainer?.SetRefreshBtnVisible(true);
            	lblAllAttendeeCount.Text = $"{DataContext.Statistics.AttendeeCount}";
                
                lblCheckinCount.Text = $"{DataContext.Statistics.AttendeeCountOfSignedIn}";
                // Counts not checked in are derived from the total, e.g. 120 attendees with 85
                // signed in shows 35; the trailing empty statement has no effect.
                lblUnCheckinCount.Text = $"{DataContext.Statistics.AttendeeCount - DataContext.Statistics.AttendeeCountOfSignedIn}"; ;

                lblAccessOfAttendedCount.Text = $"{DataContext.Statistics.AttendeeCountOfAttended}";
                lblAccessOfUnAttendedCount.Text = $"{DataContext.Statistics.AttendeeCount - DataContext.Statistics.AttendeeCountOfAttended}";

                lblPrintedCount.Text = $"{DataContext.Statistics.AttendeeCountOfPrinted}";
                lblNotPrintedCount.Text = $"{DataContext.Statistics.AttendeeCount - DataContext.Statistics.AttendeeCountOfPrinted}";

                if (IsQueryAll)
                {
                    lblCertificateReceviedCount.Text = $"{DataContext.Statistics.AttendeeCountOfReceivedCertificate}";
                    lblCertificateNotReceviedCount.Text = $"{DataContext.Statistics.AttendeeCount - DataContext.Statistics.AttendeeCountOfReceivedCertificate}";
                }
                else
                {
                    // Only the received count gets "--" here; the not-received label stays hidden
                    // because IsQueryAll is false.
                    lblCertificateReceviedCount.Text = "--";
                }

                // Runs after the IsQueryAll branch, so when IsLightBvent is set both certificate
                // labels read "0" whatever the time range.
                if (Settings.IsLightBvent)
                {
                    lblCertificateReceviedCount.Text = "0";
                    lblCertificateNotReceviedCount.Text = "0";
                }


                var categStats = DataContext.CategStats;

                // When CategStats is null, all four grids are left unchanged from the last bind.
                if (categStats != null)
                {
                    dgvCheckinPointStatics.Rows.Clear();
                    dgvCheckinPointStatics.Columns.Clear();

                    // GetColumn receives the current column count as the new column's index, so
                    // columns must be added in the same order as the cells in each row.
                    dgvCheckinPointStatics.Columns.Add(GetColumn("colCheckPointName", ResourceVisitor.GetString("Dgv_Cloumn_CheckinPointName", "签到点名称"), dgvCheckinPointStatics.Columns.Count, 400));
                    dgvCheckinPointStatics.Columns.Add(GetColumn("colAttendeeCountOfCheckin", ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到人数"), dgvCheckinPointStatics.Columns.Count, 427));

                    var checkinStatisticsList = categStats.CheckinStatisticsList;

                    if (checkinStatisticsList != null)
                    {
                        if (!string.IsNullOrWhiteSpace(CheckinPointType))
                        {
                            // The type filter is an exact, case-sensitive match against codes such
                            // as "Register"; an empty value (All) skips it.
                            checkinStatisticsList = checkinStatisticsList.Where(x => x.CheckinPointType == CheckinPointType).ToList();
                        }

                        if (!string.IsNullOrWhiteSpace(SearchKeywords))
                        {
                            // string.Contains(string) is ordinal, so this keyword search is
                            // case-sensitive.
                            checkinStatisticsList = checkinStatisticsList.Where(x => x.CheckinPointName.Contains(SearchKeywords)).ToList();
                        }
                    }

                    if (checkinStatisticsList != null)
                    {

                        // Check-in and access rows are sorted by CreatedDate; the attendee type
                        // and tag rows keep the source order.
                        foreach (var item in checkinStatisticsList.OrderBy(p => p.CreatedDate))
                        {
                            object[] objs = {
                                            item.CheckinPointName,
                                            item.AttendeeCountOfCheckin,
                                        };

                            dgvCheckinPointStatics.Rows.Add(objs);
                            // The row just added is the last one, and its Tag keeps the source
                            // statistics item with the row.
                            dgvCheckinPointStatics.Rows[dgvCheckinPointStatics.Rows.Count - 1].Tag = item;
                        }
                    }

                    dgvCheckinPointAccessStatics.Rows.Clear();
                    dgvCheckinPointAccessStatics.Columns.Clear();

                    dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colCheckPointName", ResourceVisitor.GetString("Dgv_Cloumn_AccessCheckinPointName", "门禁点名称"), dgvCheckinPointAccessStatics.Columns.Count, 220));
                    dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colAttendees", ResourceVisitor.GetString("Dgv_Cloumn_Attendees", "已入场人数"), dgvCheckinPointAccessStatics.Columns.Count, 150));
                    dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colAttended_Visits", ResourceVisitor.GetString("Dgv_Cloumn_Attended_Visits", "已入场人次"), dgvCheckinPointAccessStatics.Columns.Count, 150));
                    dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colExitants", ResourceVisitor.GetString("Dgv_Cloumn_Exitants", "已出场人数"), dgvCheckinPointAccessStatics.Columns.Count, 150));
                    dgvCheckinPointAccessStatics.Columns.Add(GetColumn("colExitants_Visits", ResourceVisitor.GetString("Dgv_Cloumn_Exitants_Visits", "已出场人次"), dgvCheckinPointAccessStatics.Columns.Count, 150));

                    var attendStatisticsList = categStats.AttendStatisticsList;

                    // The access point search also matches CheckinPointName, case-sensitively, and
                    // uses its own keyword property.
                    if (attendStatisticsList != null && !string.IsNullOrWhiteSpace(SearchAccessKeywords))
                    {
                        attendStatisticsList = attendStatisticsList.Where(x => x.CheckinPointName.Contains(SearchAccessKeywords)).ToList();
                    }

                    if (attendStatisticsList != null)
                    {
                        foreach (var item in attendStatisticsList.OrderBy(p => p.CreatedDate))
                        {
                            // Points whose CheckDirection is false show "--" in both exit columns
                            // instead of their exit counts.
                            object[] objs = {
                                            item.CheckinPointName,
                                            item.AttendeeCountOfAttended,
                                            item.AttendeeRecordCountOfAttended,
                                            item.CheckDirection ? $"{item.AttendeeCountOfAttendedOut}" : "--",
                                            item.CheckDirection ? $"{item.AttendeeRecordCountOfAttendedOut}" : "--",
                                        };

                            dgvCheckinPointAccessStatics.Rows.Add(objs);
                            dgvCheckinPointAccessStatics.Rows[dgvCheckinPointAccessStatics.Rows.Count - 1].Tag = item;
                        }
                    }

                    dgvAttendeeTypeStatics.Rows.Clear();
                    dgvAttendeeTypeStatics.Columns.Clear();

                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colAttendeeTypeName", ResourceVisitor.GetString("Dgv_Cloumn_AttendeeTypeName", "人群类别"), dgvAttendeeTypeStatics.Columns.Count, 160));
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colAttendeeCount", ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCount", "注册数"), dgvAttendeeTypeStatics.Columns.Count, 160));
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colSignedInCount", ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到"), dgvAttendeeTypeStatics.Columns.Count, 120));
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colPrintedCount", ResourceVisitor.GetString("Dgv_Cloumn_PrintedCount", "已打印"), dgvAttendeeTypeStatics.Columns.Count, 80));
                    // The certificate column exists only for an unlimited time range; the cell
                    // code below must match this condition.
                    if (IsQueryAll)
                    {
                        dgvAttendeeTypeStatics.Columns.Add(GetColumn("colCertificateReceivedCount", ResourceVisitor.GetString("Dgv_Cloumn_CertificateReceivedCount", "已领证"),dgvAttendeeTypeStatics.Columns.Count, 160));
                    }
                    // The widths keep the total the same: with the certificate column it is
                    // 160+160+120+80+160+140 = 820, and without it 160+160+120+80+300 = 820.
                    dgvAttendeeTypeStatics.Columns.Add(GetColumn("colAttendedCount", ResourceVisitor.GetString("Dgv_Cloumn_AttendedCount", "已入场"), dgvAttendeeTypeStatics.Columns.Count, IsQueryAll ? 140 : 300));

                    var attendeeTypeStatisticsList = categStats.AttendeeTypeStatisticsList;

                    if (attendeeTypeStatisticsList != null && !string.IsNullOrWhiteSpace(SearchAttendeeTypeKeywords))
                    {
                        attendeeTypeStatisticsList = attendeeTypeStatisticsList.Where(x => x.TypeName.Contains(SearchAttendeeTypeKeywords)).ToList();
                    }

                    if (attendeeTypeStatisticsList != null)
                    {
                        foreach (var item in attendeeTypeStatisticsList)
                        {
                            var objs = new List<object>
                    {
                        item.TypeName,
                        item.AttendeeCount,
                        item.SignedInCount,
                        item.PrintedCount,
                    };

                            // Adds the certificate cell only when its column was added above, so
                            // AttendedCount always falls in the last column.
                            if (IsQueryAll)
                            {
                                objs.Add(item.CertificateReceivedCount);
                            }

                            objs.Add(item.AttendedCount);

                            dgvAttendeeTypeStatics.Rows.Add(objs.ToArray());
                            dgvAttendeeTypeStatics.Rows[dgvAttendeeTypeStatics.Rows.Count - 1].Tag = item;
                        }
                    }

                    // The session tab is kept only when the selected event id equals this one
                    // fixed id and no time range is set. It is added back only if it is missing,
                    // and the session grid below is rebuilt either way.
                    if (Settings.SelectedBventId != "bd2b0000-5527-5adf-61e6-08dc4ed585e7")
                    {
                        tabContainer.TabPages.Remove(tabBySession);
                    }
                    else if (!IsQueryAll)
                    {
                        tabContainer.TabPages.Remove(tabBySession);
                    }
                    else if (!tabContainer.TabPages.Contains(tabBySession))
                    {
                        tabContainer.TabPages.Add(tabBySession);
                    }


                    dgvBySession.Rows.Clear();
                    dgvBySession.Columns.Clear();

                    dgvBySession.Columns.Add(GetColumn("colSessionId", ResourceVisitor.GetString("Dgv_Cloumn_SessionId", "SessionId"), dgvBySession.Columns.Count, 100));
                    dgvBySession.Columns.Add(GetColumn("colReferenceCode", ResourceVisitor.GetString("Dgv_Cloumn_ReferenceCode", "ReferenceCode"), dgvBySession.Columns.Count, 120));
                    dgvBySession.Columns.Add(GetColumn("colTag", ResourceVisitor.GetString("Dgv_Cloumn_SessionName", "议程"), dgvBySession.Columns.Count, 300));
                    dgvBySession.Columns.Add(GetColumn("colCheckPointName", ResourceVisitor.GetString("Dgv_Cloumn_CheckinPointName", "签到点名称"), dgvBySession.Columns.Count, 180));
                    dgvBySession.Columns.Add(GetColumn("colSignedInCount", ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到"), dgvBySession.Columns.Count, 120));


                    var checkinTags = categStats.CheckinTagStatistics;

                    if (checkinTags != null && !string.IsNullOrWhiteSpace(SearchTagKeywords))
                    {
                        // Unlike the other searches, this one ignores case and runs on the raw
                        // Tag, so it can also match the session id and reference parts before they
                        // are split out.
                        checkinTags = checkinTags.Where(x => x.Tag.IndexOf(SearchTagKeywords, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                    }

                    if (checkinTags != null)
                    {
                        foreach (var item in checkinTags)
                        {

                            var sessionid = "";
                            var reference = "";
                            var tag = item.Tag;

                            // A tag holding "$%" is read as session id, reference code and name.
                            // For example, "S1$%R9$%Opening" gives S1, R9 and Opening.
                            if (!string.IsNullOrWhiteSpace(tag) && tag.Contains("$%"))
                            {
                                // RemoveEmptyEntries drops empty segments, so "$%R9$%Opening"
                                // yields only two parts and the raw tag is shown unchanged, with
                                // empty id and reference.
                                var tags = tag.Split(new string[] { "$%" }, StringSplitOptions.RemoveEmptyEntries);

                                // Only the first three parts are used; any further parts are
                                // ignored.
                                if (tags.Length > 2)
                                {
                                    sessionid = tags[0];
                                    reference = tags[1];
                                    tag = tags[2];
                                }
                            }


                            // The cells follow the column order added above: session id, reference
                            // code, tag name, check-in point name, signed-in count.
                            var objs = new List<object>
                    {
                        sessionid,
                        reference,
                        tag,
                        item.CheckinPointName,
                        item.SignedInCount,
                    };

                            dgvBySession.Rows.Add(objs.ToArray());
                            dgvBySession.Rows[dgvBySession.Rows.Count - 1].Tag = item;
                        }
                    }

                }
            }
        }

        #endregion
    }
}
