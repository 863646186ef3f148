/*
 * Drives a paged scan-log list and its Excel export. The constructor gives the view an empty
 * ScanLogQuery and hooks its paging event. Initialisation fills the checkpoint choices with an
 * "All" entry plus the event's checkpoints, renders the view, then loads page 1. Each page change
 * goes MoveToAsync → SearchScanLogsAsync → IDeliveryModel.SearchScanLogAsync, using the view's
 * query and page size. ExportAsync instead pulls every matching log in pages of 1000 and writes a
 * DataTable with localized headers to one file. Small helpers turn status, type and mode codes
 * into display text for it.
 */
using Autofac;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class ScanLogPersenter : AbstractPresenterBase<CheckinPoint>
    {
        protected IScanLogListView View { get; }

        protected IDeliveryModel Model { get; }

        public ScanLogPersenter(IScanLogListView view) : base(view, ModelContainer.GetComponent<IDeliveryModel>())
        {
            View = view;
            // Setting Query here means the paging path finds a non-null query from the first move
            // onward.
            View.Query = new ScanLogQuery();
            // CurrentModel is the IDeliveryModel passed to the base constructor, so this cast
            // matches it.
            this.Model = (IDeliveryModel)this.CurrentModel;
            View.PageMoving += View_PageMoving;
        }

        /// <summary>
        /// Order matters: checkpoints are loaded before RenderView so the view has its full list,
        /// and the first page is fetched only after rendering. As async void, its caller cannot
        /// await it.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            View.CheckinPoints = new System.Collections.Generic.List<CheckinPoint>()
            {
                new CheckinPoint{
                    // The empty Id marks the "All" option, which stays first because real
                    // checkpoints are appended after it.
                    Id="",
                    Name= ResourceVisitor.GetString("ComboBox_All","全部")
                }
            };

            await GetEventAllSpotsAsync();
            View.RenderView();
            await MoveToFirstAsync();
        }

        /// <summary>
        /// 获取活动全部激活签到点
        /// </summary>
        /// <returns></returns>
        private async Task GetEventAllSpotsAsync()
        {
            // Asks for page 1 with size int.MaxValue so one call returns every matching checkpoint
            // of the selected event, filtered with the "All" and "Enable" arguments.
            var Data = await ModelContainer.GetComponent<ICheckinPointModel>().GetPaginatedCheckinPointsAsync
                (
                1, int.MaxValue, Settings.SelectedBventId, "All", "Enable", "", ""
                );

            // When nothing comes back, the list keeps only the "All" entry.
            if (Data != null && Data.List != null && Data.List.Any())
            {
                View.CheckinPoints.AddRange(Data.List.ToList());
            }
        }

        private async void View_PageMoving(object sender, Views.EventArgs.PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        public async Task MoveToAsync(int index)
        {
            // The page index is set before the fetch. With a null query the index still changes,
            // but DataSource is left as it was.
            View.CurrentPageIndex = index;
            if (View.Query != null)
            {
                var data = await SearchScanLogsAsync(index);
                View.DataSource = data;
            }
        }

        private async Task<PaginatedItemsBody<ScanLog>> SearchScanLogsAsync(int index)
        {
            var query = View.Query;
            if (query != null)
            {
                // Page size comes from the view, so the page index and the size are read together
                // at call time.
                return await this.Model.SearchScanLogAsync(index, View.PageSize, query);
            }

            return null;
        }

        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        /// <summary>
        /// Uses the view's current query only for the CurrentQuery export type, otherwise a fresh
        /// ScanLogQuery. Returns false when the first page is empty or building or writing the file
        /// throws. Fetch errors are outside the try and reach the caller.
        /// </summary>
        public async Task<bool> ExportAsync(string fileName, string exportType)
        {
            ScanLogQuery quey = new ScanLogQuery();
            if (exportType == ExportType.CurrentQuery.Code)
            {
                quey = View.Query;
            }

            //分批导出
            int pageIndex = 1;
            var toExportList = new System.Collections.Generic.List<ScanLog>();
            // The name is fixed for page index 1, so all fetched pages go into a single file.
            var thisFileName = ExportHelper.GetFileNameByPageIndex(fileName, 1);
            while (true)
            {
                // Worked example: 2500 matching logs are read as pages 1, 2 and 3 of up to 1000,
                // and the loop ends when the model marks page 3 as the last.
                var data = await this.Model.SearchScanLogAsync(pageIndex, 1000, quey);

                //如果第一页的数据就查不到记录，则给出提示
                if (pageIndex == 1 && (data == null || data.RecordCount == 0))
                {
                    View.ShowMessage("无扫描记录可导出", "提示");
                    return false;
                }

                if (data.RecordCount > 0)
                {
                    foreach (var item in data.List)
                    {
                        toExportList.Add(item);
                    }
                }

                if (data.IsLastPage)
                {
                    break;
                }
                else
                {
                    pageIndex += 1;
                }
            }
            try
            {
                System.Data.DataTable dtTable = new System.Data.DataTable();
                // Column headers are localized display names, and the row code indexes cells by
                // the same expressions, so a header and its cell key must stay identical. The
                // success column uses the literal "IsSucessed" rather than a property name.
                foreach (var item in new string[] {
                    BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.CheckinPointType)),
                    BventFieldExt.GetEntityDisplayName<CheckinPoint>(nameof(CheckinPoint.Name)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.ScanMode)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.ScanCode)),
                BventFieldExt.GetAttendeeFieldDisplayName(nameof(Attendee.AttendeeId)),
                BventFieldExt.GetAttendeeFieldDisplayName(nameof(Attendee.FullName)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.ScanTime)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.FromType)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.FaceIdentifyTime)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.CameraImage)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.AttendeeAvatar)),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.SimilarityScore)),
                BventFieldExt.GetEntityDisplayName<ScanLog>("IsSucessed"),
                BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.MatchStatus))

                })
                {
                    dtTable.Columns.Add(new System.Data.DataColumn(item));
                }

                foreach (var item in toExportList)
                {
                    var dr = dtTable.NewRow();
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.CheckinPointType))] = GetCheckinPointTypeName(item.CheckinPointType);
                    dr[BventFieldExt.GetEntityDisplayName<CheckinPoint>(nameof(CheckinPoint.Name))] = item.CheckinPointName;
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.ScanMode))] = GetScanModeName(item.ScanMode);
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.ScanCode))] = item.ScanCode;

                    dr[BventFieldExt.GetAttendeeFieldDisplayName(nameof(Attendee.AttendeeId))] = item.AttendeeId;
                    dr[BventFieldExt.GetAttendeeFieldDisplayName(nameof(Attendee.FullName))] = item.FullName;

                    // Null times become empty cells, and others use the yyyy-MM-dd HH:mm:ss
                    // format.
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.ScanTime))] = item.ScanTime == null ? "" : item.ScanTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.FromType))] = GetFromType(item.FromType);
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.FaceIdentifyTime))] = item.FaceIdentifyTime == null ? "" : item.FaceIdentifyTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.CameraImage))] = item.CameraImage;
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.AttendeeAvatar))] = item.AttendeeAvatar;
                    // A score of zero or below is written as "--".
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.SimilarityScore))] = item.SimilarityScore > 0 ? $"{item.SimilarityScore}" : "--";
                    // The success column holds 成功 (success) or 失败 (failure) from IsCheckedIn,
                    // while the MatchStatus column holds the failure reason, which is empty for
                    // checked-in rows.
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>("IsSucessed")] = IsCheckedIn(item.MatchStatus) ? "成功" : "失败";
                    dr[BventFieldExt.GetEntityDisplayName<ScanLog>(nameof(ScanLog.MatchStatus))] = GetFailedReason(item.MatchStatus);

                    dtTable.Rows.Add(dr);
                }
                ExportHelper.ExportDataTableToExcel(dtTable, thisFileName);
            }
            catch (Exception e)
            {
                Infrastructure.Logger.Error(e);
                return false;
            }
            return true;
        }

        public bool IsCheckedIn(string matchStatus)
        {
            // Case-sensitive match on three codes. Null or any other code counts as not checked
            // in.
            return matchStatus == "Success" || matchStatus == "Repeat" || matchStatus == "FoundMultiple";
        }
        public string GetCheckinPointTypeName(string checkinPointType)
        {
            // Any code other than "Access" or "Organization", including null, falls through to the
            // attendee check-in label.
            switch (checkinPointType)
            {
                case "Access": return ResourceVisitor.GetString("DataRecord_Tab_Access_records", "门禁记录");
                case "Organization": return ResourceVisitor.GetString("DataRecord_Tab_Exhibitor_check-in", "展商签到");
                default: return ResourceVisitor.GetString("DataRecord_Tab_Attendee_check-in", "参会人签到");
            }
        }

        public string GetScanModeName(string scanMode)
        {
            // The resource key comes from the ScanModes enumeration, and an empty fallback gives
            // an empty cell when no string exists.
            return ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<ScanModes>(scanMode), "");
        }
        public string GetFailedReason(string matchStatus)
        {
            // Checked-in statuses have no failure reason. For another status X, the text under
            // "MatchStatus_X" is used, and if that is blank, the raw code X itself is shown.
            if(IsCheckedIn(matchStatus)) return "";
            var resourceString = ResourceVisitor.GetString("MatchStatus_" + matchStatus, "");
            if (!string.IsNullOrWhiteSpace(resourceString)) return resourceString;
            return matchStatus;
        }
        public string GetFromType(string fromType)
        {
            // Same lookup as GetScanModeName, but keyed through ScanFromTypes.
            return ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<ScanFromTypes>(fromType), "");
        }
    }
}
