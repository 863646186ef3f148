/*
 * Two presenters load onsite statistics for exhibitors and for attendees, then export parts of
 * that data to Excel. Each load makes two model queries in turn, for the selected event and the
 * view's time range, wraps the results in one statistics object and stores it in the view's
 * DataContext. The refresh methods call the load and then ask the view to render. The export
 * methods read only the DataContext, so they depend on an earlier load. Each export builds a
 * DataTable whose column names also serve as row keys, then hands it to ExportHelper. The
 * exhibitor exports use fixed headers, while the attendee exports look their headers up through
 * resources or display-name helpers.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 参展商
    /// </summary>
    public class ExhibitorStatisticsPersenter : AbstractPresenterBase<ExhibitorStatistics>
    {
        /// <summary>
        /// Casts the base CurrentView to the exhibitor view, and `new` hides the base member so
        /// code here reaches TimeFrom, TimeTo, IsQueryAll and the typed DataContext. The cast
        /// throws InvalidCastException if the base holds a view of another type.
        /// </summary>
        protected new IExhibitorStatisticsView View
        {
            get { return (IExhibitorStatisticsView)base.CurrentView; }
        }

        /// <summary>
        /// Casts the base CurrentModel the same way, so this class can call the exhibitor query
        /// methods.
        /// </summary>
        protected new IExhibitorStatisticsModel Model
        {
            get { return (IExhibitorStatisticsModel)base.CurrentModel; }
        }

        /// <summary>
        /// 签到点状态
        /// </summary>
        protected Model.Interfaces.ICheckinPointModel CheckinPointModel
        {
            // Get-only auto-property, so it can be assigned only in the constructor.
            get;
        }

        public ExhibitorStatisticsPersenter(IExhibitorStatisticsView view)
            : base(view, ModelContainer.GetComponent<IExhibitorStatisticsModel>())
        {
            // The statistics model is resolved from ModelContainer and passed to the base, and the
            // check-in point model is resolved separately here.
            this.CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
        }

        protected override async void DoInitView(params string[] args)
        {
            
        }

        /// <summary>
        /// 刷新统计数据
        /// </summary>
        public async Task RefreshExhibitorStatistics()
        {
            // The load is awaited first so that DataContext holds the new data before RenderView
            // draws it.
            await LoadExhibitorStatisticsAsync();
            View.RenderView();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public async Task<ExhibitorStatistics> LoadExhibitorStatisticsAsync()
        {
            // The two queries are awaited one after the other, not concurrently, and both use the
            // same event id and the view's current TimeFrom and TimeTo.
            var data = new ExhibitorStatistics()
            {
                Statistics = await Model.GetOnsiteExhibitorStatisticsAsync(ClientRuntimes.Settings.SelectedBventId,View.TimeFrom, View.TimeTo),
                CategStats = await Model.GetCategStatsOfExhibitorAsync(ClientRuntimes.Settings.SelectedBventId, View.TimeFrom, View.TimeTo)
            };

            // The export methods read this assignment. If either query throws, execution never
            // gets here and the previous DataContext stays in place.
            View.DataContext = data;
            return data;
        }

        /// <summary>
        /// 导出签到点签到统计报表
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>是否成功导出报表</returns>
        public bool ExportCheckinStats(string fileName)
        {
            // Returns false with a warning, writing no file, when nothing has been loaded yet,
            // when the category stats or the check-in list is null, or when the list is empty.
            if (this.View.DataContext == null || this.View.DataContext.CategStats == null || this.View.DataContext.CategStats.OrganizationCheckinStatisticsList == null || !this.View.DataContext.CategStats.OrganizationCheckinStatisticsList.Any())
            {
                this.View.ShowWarning("无记录可导出", "警告");
                return false;
            }
            var extractList = View.DataContext.CategStats.OrganizationCheckinStatisticsList;
            // Each column name is also the key used by the row indexer, so a header and its row
            // assignment must use exactly the same text.
            var dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("签到点名称"));
            dt.Columns.Add(new System.Data.DataColumn("已签到"));
            foreach (var item in extractList)
            {
                var row = dt.NewRow();
                row["签到点名称"] = item.CheckinPointName;
                row["已签到"] = item.CheckinOrganizationCount;
               
                dt.Rows.Add(row);
            };
            // Returns true once the helper returns, and any exception it throws reaches the caller
            // instead of becoming false.
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }
        /// <summary>
        /// 导出出入场统计报表
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>是否成功导出报表</returns>
        public  bool ExportAttendedStats(string fileName)
        {
            // Same guard as the check-in export, applied to the entry/exit list.
            if (this.View.DataContext == null || this.View.DataContext.CategStats == null || this.View.DataContext.CategStats.AttendStatisticsList == null || !this.View.DataContext.CategStats.AttendStatisticsList.Any())
            {
                this.View.ShowWarning("无记录可导出", "警告");
                return false;
            }
            var extractList = View.DataContext.CategStats.AttendStatisticsList;
            // Builds five columns: the access point name, then the people and visit counts for
            // entries and for exits, in that order.
            var dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("门禁点名称"));
            dt.Columns.Add(new System.Data.DataColumn("已入场人数"));
            dt.Columns.Add(new System.Data.DataColumn("已入场人次"));
            dt.Columns.Add(new System.Data.DataColumn("已出场人数"));
            dt.Columns.Add(new System.Data.DataColumn("已出场人次"));
            foreach (var item in extractList)
            {
                var row = dt.NewRow();
                row["门禁点名称"] = item.CheckinPointName;
                row["已入场人数"] = item.ExhibitorMemberCountOfAttended;
                row["已入场人次"] = item.ExhibitorMemberRecordCountOfAttended;
                row["已出场人数"] = item.ExhibitorMemberCountOfAttendedOut;
                row["已出场人次"] = item.ExhibitorMemberRecordCountOfAttendedOut;
                dt.Rows.Add(row);
            };
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }

        /// <summary>
        /// 导出参展商类别统计报表
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>是否成功导出报表</returns>
        public bool ExportExportAtteTypeStats(string fileName)
        {
            if (this.View.DataContext == null || this.View.DataContext.CategStats == null || this.View.DataContext.CategStats.AttendeeTypeStatisticsList == null || !this.View.DataContext.CategStats.AttendeeTypeStatisticsList.Any())
            {
                this.View.ShowWarning("无记录可导出", "警告");
                return false;
            }
            var extractList = View.DataContext.CategStats.AttendeeTypeStatisticsList;
            var dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("参展商类别"));
            dt.Columns.Add(new System.Data.DataColumn("展商数"));
            dt.Columns.Add(new System.Data.DataColumn("已签到展商"));
            dt.Columns.Add(new System.Data.DataColumn("已打印"));
            // The certificate column is added only when IsQueryAll is true, and the loop checks
            // the flag again before filling it. If the flag changed in between, the indexer would
            // throw ArgumentException for the missing column. With the flag false the table has
            // five columns, and with it true it has six, the extra one sitting between printed and
            // entered.
            if (View.IsQueryAll) { dt.Columns.Add(new System.Data.DataColumn("已领证")); }
            dt.Columns.Add(new System.Data.DataColumn("已入场"));
            foreach (var item in extractList)
            {
                var row = dt.NewRow();
                row["参展商类别"] = item.TypeName;
                row["展商数"] = item.ExhibitorCount;
                row["已签到展商"] = item.SignedInCount;
                row["已打印"] = item.PrintedCount;
                if (View.IsQueryAll) { row["已领证"] = item.CertificateReceivedCount; }
                row["已入场"] = item.AttendedCount;
                dt.Rows.Add(row);
            };
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }
    }

    /// <summary>
    /// 与会者
    /// </summary>
    public class AttendeeStatisticsPersenter : AbstractPresenterBase<AttendeeStatistics>
    {
        /// <summary>
        /// Typed view accessor, giving access to the attendee-specific DataContext and time range.
        /// </summary>
        protected new IAttendeeStatisticsView View
        {
            get { return (IAttendeeStatisticsView)base.CurrentView; }
        }

        /// <summary>
        /// Typed model accessor for the attendee statistics queries.
        /// </summary>
        protected new IAttendeeStatisticsModel Model
        {
            get { return (IAttendeeStatisticsModel)base.CurrentModel; }
        }

        /// <summary>
        /// 签到点状态
        /// </summary>
        protected Model.Interfaces.ICheckinPointModel CheckinPointModel
        {
            get;
        }

        /// <summary>
        /// Resolves the models the same way as the exhibitor presenter.
        /// </summary>
        public AttendeeStatisticsPersenter(IAttendeeStatisticsView view)
            : base(view, ModelContainer.GetComponent<IAttendeeStatisticsModel>())
        {
            this.CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
        }

        protected override async void DoInitView(params string[] args)
        {
           
        }

        /// <summary>
        /// 刷新统计数据
        /// </summary>
        public async Task RefreshAttendeeStatistics()
        {
            // Awaits the load before rendering, so the view draws the new DataContext.
            await LoadAttendeeStatisticsAsync();
            View.RenderView();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public async Task<AttendeeStatistics> LoadAttendeeStatisticsAsync()
        {
            // The attendee totals and the category stats are fetched one after the other, with the
            // same event id and time window.
            var data = new AttendeeStatistics()
            {
                Statistics = await Model.GetOnsiteAttendeeStatisticsAsync(ClientRuntimes.Settings.SelectedBventId,View.TimeFrom, View.TimeTo),
                CategStats = await Model.GetCategStatsOfAttendeeAsync(ClientRuntimes.Settings.SelectedBventId,View.TimeFrom, View.TimeTo)
            };

            // The attendee export methods below read only this stored object.
            View.DataContext = data;
            return data;
        }

        /// <summary>
        /// 导出签到点签到统计报表
        /// </summary>
        /// <param name="fileName">文件名</param>
         /// <returns>是否成功导出报表</returns>
        public bool ExportCheckinStats(string fileName)
        {
            // Warns and returns false, writing no file, if the data, the category stats or the
            // check-in list is null, or if the list is empty.
            if (this.View.DataContext == null || this.View.DataContext.CategStats == null || this.View.DataContext.CategStats.CheckinStatisticsList == null || !this.View.DataContext.CategStats.CheckinStatisticsList.Any())
            {
                this.View.ShowWarning("无记录可导出", "警告");
                return false;
            }
            var extractList = View.DataContext.CategStats.CheckinStatisticsList;
            var dt = new System.Data.DataTable();
            // The header comes from the display name of CheckinPoint.Name, and the loop computes
            // the same expression again to find the column, so both must resolve to the same text.
            // If two headers resolve to the same text, the DataTable rejects the second column
            // with DuplicateNameException.
            dt.Columns.Add(new System.Data.DataColumn(nameof(Entity.Aggregates.CheckinPointAggregate.CheckinPoint.Name).GetEntityDisplayName<Entity.Aggregates.CheckinPointAggregate.CheckinPoint>()));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到")));
            // Every resource lookup is repeated when filling rows, so the key and default here
            // must match the row assignments exactly.
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("ReportView_Visitor_PrintedCountTitle","")));
            foreach (var item in extractList)
            {
                var row = dt.NewRow();
                row[nameof(Entity.Aggregates.CheckinPointAggregate.CheckinPoint.Name).GetEntityDisplayName<Entity.Aggregates.CheckinPointAggregate.CheckinPoint>()] = item.CheckinPointName;
                row[ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到")] = item.AttendeeCountOfCheckin;
                row[ResourceVisitor.GetString("ReportView_Visitor_PrintedCountTitle", "")] = item.AttendeeCountOfPrinted;
                dt.Rows.Add(row);
            };
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }
        /// <summary>
        /// 导出出入场统计报表
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>是否成功导出报表</returns>
        public  bool ExportAttendedStats(string fileName)
        {
            // Same empty-or-missing guard, applied to the attendee entry/exit list.
            if (this.View.DataContext == null || this.View.DataContext.CategStats == null || this.View.DataContext.CategStats.AttendStatisticsList == null || !this.View.DataContext.CategStats.AttendStatisticsList.Any())
            {
                this.View.ShowWarning("无记录可导出", "警告");
                return false;
            };
            var extractList = View.DataContext.CategStats.AttendStatisticsList;
            var dt = new System.Data.DataTable();
            // Headers come from resource keys, with the fixed texts as defaults, and each key is
            // looked up again in the row loop.
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("CheckinRecord_CheckInPointName_Access", "门禁点名称")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_Attendees", "已入场人数")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_Attended_Visits", "已入场人次")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_Exitants", "已出场人数")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_Exitants_Visits", "已出场人次")));
            foreach (var item in extractList)
            {
                var row = dt.NewRow();
                row[ResourceVisitor.GetString("CheckinRecord_CheckInPointName_Access", "门禁点名称")] = item.CheckinPointName;
                row[ResourceVisitor.GetString("Dgv_Cloumn_Attendees", "已入场人数")] = item.AttendeeCountOfAttended;
                row[ResourceVisitor.GetString("Dgv_Cloumn_Attended_Visits", "已入场人次")] = item.AttendeeRecordCountOfAttended;
                row[ResourceVisitor.GetString("Dgv_Cloumn_Exitants", "已出场人数")] = item.AttendeeCountOfAttendedOut;
                row[ResourceVisitor.GetString("Dgv_Cloumn_Exitants_Visits", "已出场人次")] = item.AttendeeRecordCountOfAttendedOut;
                dt.Rows.Add(row);
            };
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }

        /// <summary>
        /// 导出与会者类型统计报表
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>是否成功导出报表</returns>
        public bool ExportExportAtteTypeStats(string fileName)
        {
            // Guard on the attendee type list, with the same warning and false result as the other
            // exports.
            if (this.View.DataContext == null || this.View.DataContext.CategStats == null || this.View.DataContext.CategStats.AttendeeTypeStatisticsList == null || !this.View.DataContext.CategStats.AttendeeTypeStatisticsList.Any())
            {
                this.View.ShowWarning("无记录可导出", "警告");
                return false;
            };
            var extractList = View.DataContext.CategStats.AttendeeTypeStatisticsList;
            var dt = new System.Data.DataTable();
            // The type column header comes from GetAttendeeFieldDisplayName on AttendeeTypeName.
            // Unlike the exhibitor version, the certificate column is always included.
            dt.Columns.Add(new System.Data.DataColumn(nameof(Entity.Aggregates.AttendeeAggregate.Attendee.AttendeeTypeName).GetAttendeeFieldDisplayName()));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCount", "注册数")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_PrintedCount", "已打印")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_CertificateReceivedCount", "已领证")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_AttendedCount", "已入场")));
            foreach (var item in extractList)
            {
                var row = dt.NewRow();
                row[nameof(Entity.Aggregates.AttendeeAggregate.Attendee.AttendeeTypeName).GetAttendeeFieldDisplayName()] = item.TypeName;
                row[ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCount", "注册数")] = item.AttendeeCount;
                row[ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到")] = item.SignedInCount;
                row[ResourceVisitor.GetString("Dgv_Cloumn_PrintedCount", "已打印")] = item.PrintedCount;
                row[ResourceVisitor.GetString("Dgv_Cloumn_CertificateReceivedCount", "已领证")] = item.CertificateReceivedCount;
                row[ResourceVisitor.GetString("Dgv_Cloumn_AttendedCount", "已入场")] = item.AttendedCount;
                dt.Rows.Add(row);
            };
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }

        /// <summary>
        /// 导出议程签到统计报表
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>是否成功导出报表</returns>
        public bool ExportCheckinTagStats(string fileName)
        {
            // Guard on the per-session check-in tag list, which must be non-null and non-empty.
            if (this.View.DataContext == null || this.View.DataContext.CategStats == null || this.View.DataContext.CategStats.CheckinTagStatistics == null || !this.View.DataContext.CategStats.CheckinTagStatistics.Any())
            {
                this.View.ShowWarning("无记录可导出", "警告");
                return false;
            }
            var extractList = View.DataContext.CategStats.CheckinTagStatistics;
            var dt = new System.Data.DataTable();
            // Builds five columns: session id, reference code, session name, check-in point and
            // check-in count.
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_SessionId", "SessionId")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_ReferenceCode", "ReferenceCode")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_SessionName", "议程")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_CheckinPointName", "签到点名称")));
            dt.Columns.Add(new System.Data.DataColumn(ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到")));
            foreach (var item in extractList)
            {
                // Id and code default to blank, and the session name defaults to the raw tag,
                // which covers tags with no separator.
                string sessionId = "";
                string refCode = "";
                string sessionName = item.Tag;
                // A tag such as "A$%B$%C" splits into A, B and C, giving id A, code B and name C.
                // RemoveEmptyEntries drops empty pieces, so "$%B$%C" yields only two parts, fails
                // the length check and keeps the whole raw tag as the name. Any parts after the
                // third are ignored.
                if (!string.IsNullOrWhiteSpace(sessionName) && sessionName.Contains("$%"))
                {
                    var temp = sessionName.Split(new[] { "$%" }, StringSplitOptions.RemoveEmptyEntries);
                    if (temp.Length > 2)
                    {
                        sessionId = temp[0];
                        refCode = temp[1];
                        sessionName = temp[2];
                    }
                }
                // One row per tag entry, with the parsed or default values and the entry's
                // check-in point and count.
                var row = dt.NewRow();
                row[ResourceVisitor.GetString("Dgv_Cloumn_SessionId", "SessionId")] = sessionId;
                row[ResourceVisitor.GetString("Dgv_Cloumn_ReferenceCode", "ReferenceCode")] = refCode;
                row[ResourceVisitor.GetString("Dgv_Cloumn_SessionName", "议程")] = sessionName;
                row[ResourceVisitor.GetString("Dgv_Cloumn_CheckinPointName", "签到点名称")] = item.CheckinPointName;
                row[ResourceVisitor.GetString("Dgv_Cloumn_AttendeeCountOfCheckin", "已签到")] = item.SignedInCount;
                dt.Rows.Add(row);
            };
            // Writes the table to the given file and reports success after the helper returns.
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }
    }
}
