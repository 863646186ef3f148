/*
 * Shows a paged list of check-in records for the selected event and exports those records to
 * Excel. When the view initialises, the presenter fills the check-in point and attendee type
 * pickers, each with a leading "all" entry whose Id is empty. It then loads the registration
 * fields to show, renders the view and loads page 1. Paging events from the view go through
 * MoveToAsync, which sends the view's shared query to the delivery model one page at a time. Both
 * export methods page through that same search until the last page and can drop repeated records.
 * They then build a DataTable from fixed and dynamic columns and write it with ExportHelper.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// Typed on CheckinPoint, with the base built from the view and the delivery model taken from
    /// the container.
    /// </summary>
    public class CheckinRecordListPersenter : AbstractPresenterBase<CheckinPoint>
    {
        protected ICheckinRecordListView View { get; }
        protected IDeliveryModel Model { get; }
        protected IAttendeeModel AttendeeModel { get; }
        /// <summary>
        /// Set only in the constructor; InitShowFields uses it to load the event's registration
        /// fields.
        /// </summary>
        protected IBventFieldModel BventFieldModel { get; private set; }


        public CheckinRecordListPersenter(ICheckinRecordListView view)
            : base(view, ModelContainer.GetComponent<IDeliveryModel>())
        {
            View = view;
            // The base receives the IDeliveryModel from the container, so CurrentModel is cast
            // back to that interface here.
            Model = (IDeliveryModel)CurrentModel;
            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            // Created once per presenter. MoveToAsync and the two current-query export types reuse
            // this same object, so filters the view puts on it persist across pages. IsMaster is
            // false when no event is selected.
            view.CheckinRecordQuery = new CheckinRecordQuery() { IsMaster = (Settings.SelectedBvent?.IsMaster ?? false) };
            // Every page change raised by the view comes through this handler, so paging needs no
            // other wiring.
            view.PageMoving += View_PageMoving;
        }

        /// <summary>
        /// The order matters. The two lists must exist with their "all" entries before the fetch
        /// methods AddRange onto them. InitShowFields must fill ShowFields before RenderView and
        /// before any export reads them. Because the method is async void, callers cannot await it.
        /// </summary>
        protected async override void DoInitView(params string[] args)
        {
            // The placeholder has Id "" so that it can stand for "no filter". The second argument
            // is used as the text when the resource key is missing.
            View.CheckinPoints = new List<CheckinPoint>() { new CheckinPoint() { Id = "", Name = ResourceVisitor.GetString("ComboBox_All", "全部") } };
            View.AttendeeTypes = new List<AttendeeType>() { new AttendeeType() { Id = "", Name = ResourceVisitor.GetString("ComboBox_All", "全部") } };
            // These four codes decide, in both export methods, which query is used and how
            // duplicates are dropped.
            View.ExportTypes = new List<ExportType>() { ExportType.All, ExportType.Distinct, ExportType.CurrentQuery, ExportType.DistinctCurrentQuery };
            await GetEventAllSpotsAsync();
            await GetBventAttendeeTypesAsync();
            InitShowFields();
            View.RenderView();
            await MoveToFirstAsync();
        }

        private async Task GetEventAllSpotsAsync()
        {
            var model = ModelContainer.GetComponent<ICheckinPointModel>();
            var key = View.RecordType;
            // Page 1 with size int.MaxValue asks for every matching point in one call. The results
            // are filtered by event id, the view's record type and the "Enable" argument.
            var spots = await model.GetPaginatedCheckinPointsAsync(1, int.MaxValue, Settings.SelectedBventId, key, "Enable", "", "");
            // When nothing comes back, the picker keeps only the "all" entry.
            if (spots != null && spots.List != null && spots.List.Any())
            {
                var spotsResult = spots.List.ToList();
                View.CheckinPoints.AddRange(spotsResult);
            }
        }

        private async Task GetBventAttendeeTypesAsync()
        {
            // ConfigureAwait(false) means the AddRange below does not wait to get back to the
            // captured context.
            var result = await ModelContainer.GetComponent<IBventModel>().GetBventAttendeeTypesAsync().ConfigureAwait(false);
            if (result != null && result.Any())
            {
                View.AttendeeTypes.AddRange(result);
            }
        }


        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            // The view supplies the target page index in the event args.
            await MoveToAsync(e.MoveToPageIndex);
        }

        /// <summary>
        /// Page indexes start at 1, as MoveToFirstAsync shows. The index is set on the view before
        /// the search, so the view already holds the requested page while data loads.
        /// </summary>
        public async Task MoveToAsync(int index)
        {
            View.CurrentPageIndex = index;
            var query = View.CheckinRecordQuery;
            // RecordType is copied onto the shared query on every move, so a record type changed
            // on the view takes effect on the next page load.
            query.RecordType = View.RecordType;
            var result = await Model.SearchCheckinRecordAsync(index, View.PageSize, query);
            // The whole page result replaces the data source, including when the model returns
            // null.
            View.DataSource = result;
        }

        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }


        /// <summary>
        /// Exports organisation check-ins in pages of 800. It returns false if the first page is
        /// null or empty, which also shows a message, or if building or writing the table throws,
        /// which is logged. Otherwise it returns true. For Distinct, one record is kept per
        /// organisation and check-in point pair. For DistinctCurrentQuery, one record is kept per
        /// organisation. For example, the records (A,1), (A,1), (A,2) give two rows under Distinct
        /// and one row under DistinctCurrentQuery.
        /// </summary>
        public async Task<bool> ExportOrgCheckinRecordsAsync(string fileName, string exportType)
        {
            // All and Distinct use a fresh query that carries only the record type and IsMaster.
            // The two current-query types swap in the view's own query object, so the list filters
            // apply to those exports.
            var quey = new CheckinRecordQuery() { RecordType = View.RecordType, IsMaster = (Settings.SelectedBvent?.IsMaster ?? false) };
            if (exportType == ExportType.CurrentQuery.Code || exportType == ExportType.DistinctCurrentQuery.Code)
            {
                quey = View.CheckinRecordQuery;
            }
            // Holds the dedupe keys for whichever distinct mode is active. Only one of the two
            // modes can match a given exportType.
            var exportedId = new List<string>();
            int pageIndex = 1;
            var toExportList = new List<CheckinRecordQueryResult>();

            // The file name is worked out once for index 1, so every collected row goes into this
            // single file.
            var thisFileName = ExportHelper.GetFileNameByPageIndex(fileName, 1);
            while (true)
            {
                var result = await Model.SearchCheckinRecordAsync(pageIndex, 800, quey);
                // Only the first page is checked for null or emptiness. Later pages are used
                // directly.
                if (pageIndex == 1)
                {
                    if (result == null || result.RecordCount == 0)
                    {
                        View.ShowMessage("无签到记录可导出", "提示");
                        return false;
                    }
                }

                if (result.RecordCount > 0)
                {
                    foreach (var item in result.List) //服务器端排序了，ExportType.Distinct 不会因调整了序而影响
                    {
                        if (exportType == ExportType.Distinct.Code)
                        {
                            // The key joins the organisation and the point, for example
                            // "org7_pt3", so the same organisation at another point still counts
                            // as new.
                            var distictFlag = item.OrganizationId + "_" + item.CheckInPointId;
                            if (exportedId.Contains(distictFlag))
                            {
                                continue;
                            }
                            else
                            {
                                exportedId.Add(distictFlag);
                            }
                        }
                        if (exportType == ExportType.DistinctCurrentQuery.Code)
                        {
                            if (exportedId.Contains(item.OrganizationId))
                            {
                                continue;
                            }
                            else
                            {
                                exportedId.Add(item.OrganizationId);
                            }
                        }
                        toExportList.Add(item);
                    }
                }
                // The loop ends only when the server marks a page as the last one. Until then the
                // page index moves forward by one each pass.
                if (result.IsLastPage)
                {
                    break;
                }
                pageIndex++;
            }

            // The try covers only building and writing the table. Exceptions from the paged search
            // above reach the caller.
            try
            {
                DataTable dt = new DataTable();
                // Column headers are display names from entity metadata. The same expressions
                // index the row cells below, so a header and its cell must stay in step.
                var fixedFields = new List<string>()
                {
                    nameof(CheckinRecord.CurrentCheckinTime).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.CheckInPointName).GetEntityDisplayName<CheckinRecord>(),
                    nameof(Exhibitor.CheckinName).GetEntityDisplayName<Exhibitor>(),
                    nameof(Exhibitor.CheckinPhone).GetEntityDisplayName<Exhibitor>(),
                    nameof(CheckinRecord.FromType).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.DeviceName).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.DeviceId).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.ClerkName).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.ClerkMobile).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.ClerkCompany).GetEntityDisplayName<CheckinRecord>()
                };
                foreach (var item in fixedFields)
                {
                    dt.Columns.Add(new DataColumn(item));
                }
              
                // Exhibitor field columns follow the fixed columns in the event's order and are
                // named by DisplayName. DataTable throws when a column name repeats, and the catch
                // below then returns false.
                var exhibitorFields = Settings.SelectedBvent?.ExhibitorFields;
                if (!exhibitorFields.IsEmpty())
                {
                    foreach (var item in exhibitorFields)
                    {
                        var f = item.DisplayName;
                        dt.Columns.Add(new DataColumn(f));
                    }
                }
                // Check-in code and creation date are the last two columns, labelled through the
                // attendee field display names.
                dt.Columns.Add(new DataColumn(nameof(Exhibitor.CheckinCode).GetAttendeeFieldDisplayName()));
                dt.Columns.Add(new DataColumn(nameof(BaseEntity.CreatedDate).GetAttendeeFieldDisplayName()));

                foreach (var item in toExportList)
                {
                    DataRow dr = dt.NewRow();
                    dr[nameof(CheckinRecord.CurrentCheckinTime).GetEntityDisplayName<CheckinRecord>()] = item.CurrentCheckinTime;

                    dr[nameof(CheckinRecord.CheckInPointName).GetEntityDisplayName<CheckinRecord>()] = item.CheckInPointName ?? "";

                    // When a record has no exhibitor, the exhibitor cells hold empty strings.
                    dr[nameof(Exhibitor.CheckinName).GetEntityDisplayName<Exhibitor>()] = item.Exhibitor?.CheckinName ?? "";
                    dr[nameof(Exhibitor.CheckinPhone).GetEntityDisplayName<Exhibitor>()] = item.Exhibitor?.CheckinPhone ?? "";
                    dr[nameof(CheckinRecord.FromType).GetEntityDisplayName<CheckinRecord>()] = item.FromType ?? "";
                    dr[nameof(CheckinRecord.DeviceName).GetEntityDisplayName<CheckinRecord>()] = item.DeviceName ?? "";
                    dr[nameof(CheckinRecord.DeviceId).GetEntityDisplayName<CheckinRecord>()] = item.DeviceId ?? "";
                    dr[nameof(CheckinRecord.ClerkName).GetEntityDisplayName<CheckinRecord>()] = item.ClerkName ?? "";
                    dr[nameof(CheckinRecord.ClerkMobile).GetEntityDisplayName<CheckinRecord>()] = item.ClerkMobile ?? "";
                    dr[nameof(CheckinRecord.ClerkCompany).GetEntityDisplayName<CheckinRecord>()] = item.ClerkCompany ?? "";

                    if (!exhibitorFields.IsEmpty())
                    {
                        foreach (var field in exhibitorFields)
                        {
                            var fieldVal = item.Exhibitor?.GetExhibitorFieldValue(field);//默认认为datasource是枚举
                            var fmtFieldVal = item.Exhibitor?.GetFormatedFieldValue(field, fieldVal);
                            //导出文件都要保留文件名，没有办法
                            if (field.FieldType == "UploadFile" || field.FieldType == "UploadButton" || field.FieldType == "Signature" || field.FieldName == "Avatar")
                            {
                                if (fmtFieldVal != null)
                                {
                                    // For file, button, signature and avatar fields, the formatted
                                    // value is replaced by what GetRemoteFromPart returns for its
                                    // string. A null value is left unchanged.
                                    fmtFieldVal = fmtFieldVal.ToString().GetRemoteFromPart();
                                }
                            }
                            // Cells are written by DisplayName, which matches the header added for
                            // the same field above.
                            dr[field.DisplayName] = fmtFieldVal;
                        }
                    }
                    dr[nameof(Exhibitor.CheckinCode).GetAttendeeFieldDisplayName()] = item.Exhibitor?.CheckinCode ?? "";
                    // The date is written as "yyyy-MM-dd HH:mm:ss" on a 24-hour clock. It is empty
                    // when there is no exhibitor.
                    dr[nameof(BaseEntity.CreatedDate).GetAttendeeFieldDisplayName()] = item.Exhibitor?.CreatedDate.ToString("yyyy-MM-dd HH:mm:ss") ?? "";

                    dt.Rows.Add(dr);
                }
                // The whole table is written in one call after all rows are built.
                ExportHelper.ExportDataTableToExcel(dt, thisFileName);
            }
            catch (Exception ex)
            {
                // Unlike the empty-result case, no message is shown here. The caller sees only the
                // false.
                Logger.Error(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exports attendee check-ins in pages of 1000, with the same query choice as the
        /// organisation export. Distinct keeps one record per attendee and point pair.
        /// DistinctCurrentQuery keeps one record per attendee. Return values follow the same rules:
        /// false on an empty first page or a table error, true otherwise. The dynamic columns come
        /// from View.ShowFields, so DoInitView must have run first.
        /// </summary>
        public async Task<bool> ExportAsync(string fileName, string exportType)
        {
            var quey = new CheckinRecordQuery() { RecordType = View.RecordType , IsMaster = (Settings.SelectedBvent?.IsMaster ?? false) };
            if (exportType == ExportType.CurrentQuery.Code || exportType == ExportType.DistinctCurrentQuery.Code)
            {
                quey = View.CheckinRecordQuery;
            }

            // There are two key lists, one for each distinct mode. For example, the records (P,1),
            // (P,2) give two rows under Distinct and one row under DistinctCurrentQuery.
            var distictAttendeeIdWithCheckPointId = new List<string>();
            var distictAttendeeId = new List<string>();
            int pageIndex = 1;
            var toExportList = new List<CheckinRecordQueryResult>();

            var thisFileName = ExportHelper.GetFileNameByPageIndex(fileName, 1);
            while (true)
            {
                var result = await Model.SearchCheckinRecordAsync(pageIndex, 1000, quey);
                if (pageIndex == 1)
                {
                    if (result == null || result.RecordCount == 0)
                    {
                        View.ShowMessage("无签到记录可导出", "提示");
                        return false;
                    }
                }

                if (result.RecordCount > 0)
                {
                    foreach (var item in result.List) //服务器端排序了，ExportType.Distinct 不会因调整了序而影响
                    {
                        if (exportType == ExportType.Distinct.Code)
                        {
                            // The key joins the attendee id and the point, for example "att5_pt2".
                            var distictFlag = item.AttendeeId + "_" + item.CheckInPointId;
                            if (distictAttendeeIdWithCheckPointId.Contains(distictFlag))
                            {
                                continue;
                            }
                            else
                            {
                                distictAttendeeIdWithCheckPointId.Add(distictFlag);
                            }
                        }
                        if (exportType == ExportType.DistinctCurrentQuery.Code)
                        {
                            //服务器端对Id进行了排序
                            if (distictAttendeeId.Contains(item.AttendeeId))
                            {
                                continue;
                            }
                            else
                            {
                                distictAttendeeId.Add(item.AttendeeId);
                            }
                        }
                        toExportList.Add(item);
                    }
                }
                if (result.IsLastPage)
                {
                    break;
                }
                pageIndex++;
            }
            
            try
            {
                DataTable dt = new DataTable();
                // There are 26 fixed columns, attendee data mixed with record data. The list is
                // also used below to detect when a dynamic field's name collides with a fixed one.
                var fixedFields = new List<string>()
                {
                    nameof(CheckinRecord.CurrentCheckinTime).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.CheckInPointName).GetEntityDisplayName<CheckinRecord>(),
                    nameof(Attendee.FullName).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.Mobile).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.AttendeeRole).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.AttendeeTypeName).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.Company).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.Position).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.CheckinCode).GetAttendeeFieldDisplayName(),
                    nameof(CheckinRecord.FirstCheckinTime).GetEntityDisplayName<CheckinRecord>(),
                    nameof(Attendee.CreatedDate).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.TicketName).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.ReceptionStatus).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.InvitationCode).GetAttendeeFieldDisplayName(),
                    nameof(Attendee.DataSources).GetAttendeeFieldDisplayName(),
                    nameof(CheckinRecord.Tag).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.FromType).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.DeviceName).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.DeviceId).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.InputType).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.ClerkName).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.ClerkMobile).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.ClerkCompany).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.InputCode).GetEntityDisplayName<CheckinRecord>(),
                    nameof(CheckinRecord.Direction).GetEntityDisplayName<CheckinRecord>(),
                    nameof(Attendee.Id).GetAttendeeFieldDisplayName()
                };
                foreach (var item in fixedFields)
                {
                    dt.Columns.Add(new DataColumn(item));
                }
                // A shown field whose DisplayName equals a fixed header gets its FieldName
                // appended, so the column name stays unique. For example, a field showing the same
                // text as the mobile header, with FieldName "m2", becomes that header followed by
                // "m2".
                if (!View.ShowFields.IsEmpty()) //dynamic fields
                {
                    foreach (var item in View.ShowFields)
                    {
                        var f = item.DisplayName;
                        if (fixedFields.Contains(f))
                        {
                            f += item.FieldName;
                        }
                        dt.Columns.Add(new DataColumn(f));
                    }
                }

                foreach (var item in toExportList)
                {
                    DataRow dr = dt.NewRow();
                    dr[nameof(CheckinRecord.CurrentCheckinTime).GetEntityDisplayName<CheckinRecord>()] = item.CurrentCheckinTime;

                    dr[nameof(CheckinRecord.CheckInPointName).GetEntityDisplayName<CheckinRecord>()] = item.CheckInPointName ?? "";
                    dr[nameof(Attendee.FullName).GetAttendeeFieldDisplayName()] = item.Attendee?.FullName ?? "";
                    dr[nameof(Attendee.Mobile).GetAttendeeFieldDisplayName()] = item.Attendee?.Mobile ?? "";
                    // The role is turned into a string and then formatted by field name, so the
                    // cell holds formatted text rather than the raw value.
                    dr[nameof(Attendee.AttendeeRole).GetAttendeeFieldDisplayName()] = item.Attendee?.GetFormatedFieldValue(nameof(Attendee.AttendeeRole), item.Attendee?.AttendeeRole.ToString());

                    // The type name is looked up in the attendee types loaded at init, because the
                    // record carries only the type id.
                    dr[nameof(Attendee.AttendeeTypeName).GetAttendeeFieldDisplayName()] = StrAttendeeTypeName(item.Attendee?.AttendeeTypeId);
                    dr[nameof(Attendee.Company).GetAttendeeFieldDisplayName()] = item.Attendee?.Company ?? "";
                    dr[nameof(Attendee.Position).GetAttendeeFieldDisplayName()] = item.Attendee?.Position ?? "";
                    dr[nameof(Attendee.CheckinCode).GetAttendeeFieldDisplayName()] = item.Attendee?.CheckinCode ?? "";
                    dr[nameof(CheckinRecord.FirstCheckinTime).GetEntityDisplayName<CheckinRecord>()] = item.FirstCheckinTime;
                    // The creation date uses the default ToString here, not the fixed pattern used
                    // in the organisation export.
                    dr[nameof(Attendee.CreatedDate).GetAttendeeFieldDisplayName()] = item.Attendee == null ? "" : item.Attendee.CreatedDate.ToString();
                    dr[nameof(Attendee.TicketName).GetAttendeeFieldDisplayName()] = item.Attendee?.TicketName ?? "";
                    dr[nameof(Attendee.ReceptionStatus).GetAttendeeFieldDisplayName()] = item.Attendee.GetFormatedFieldValue(nameof(Attendee.ReceptionStatus), item.Attendee?.ReceptionStatus?.ToString()) ?? "";
                    dr[nameof(Attendee.InvitationCode).GetAttendeeFieldDisplayName()] = item.Attendee?.InvitationCode ?? "";
                    dr[nameof(Attendee.DataSources).GetAttendeeFieldDisplayName()] = item.Attendee.GetFormatedFieldValue(nameof(Attendee.DataSources), item.Attendee?.DataSources) ?? "";
                    dr[nameof(CheckinRecord.Tag).GetEntityDisplayName<CheckinRecord>()] = item.Tag ?? "";
                    dr[nameof(CheckinRecord.FromType).GetEntityDisplayName<CheckinRecord>()] = item.FromType ?? "";
                    dr[nameof(CheckinRecord.DeviceName).GetEntityDisplayName<CheckinRecord>()] = item.DeviceName ?? "";
                    dr[nameof(CheckinRecord.DeviceId).GetEntityDisplayName<CheckinRecord>()] = item.DeviceId ?? "";
                    dr[nameof(CheckinRecord.InputType).GetEntityDisplayName<CheckinRecord>()] = item.InputType ?? "";
                    dr[nameof(CheckinRecord.ClerkName).GetEntityDisplayName<CheckinRecord>()] = item.ClerkName ?? "";
                    dr[nameof(CheckinRecord.ClerkMobile).GetEntityDisplayName<CheckinRecord>()] = item.ClerkMobile ?? "";
                    dr[nameof(CheckinRecord.ClerkCompany).GetEntityDisplayName<CheckinRecord>()] = item.ClerkCompany ?? "";
                    dr[nameof(CheckinRecord.InputCode).GetEntityDisplayName<CheckinRecord>()] = item.InputCode ?? "";
                    dr[nameof(CheckinRecord.Direction).GetEntityDisplayName<CheckinRecord>()] = item.Direction ?? "";
                    // The raw attendee id fills the last fixed column.
                    dr[nameof(Attendee.Id).GetAttendeeFieldDisplayName()] = item.AttendeeId;
                    if (!View.ShowFields.IsEmpty())
                    {
                        foreach (var field in View.ShowFields)
                        {
                            // The value is read through the field definition and then formatted,
                            // in the same way as the exhibitor fields above.
                            var fieldVal = item.Attendee?.GetAttendeeFieldValue(field);//默认认为datasource是枚举
                            var fmtFieldVal = item.Attendee?.GetFormatedFieldValue(field, fieldVal);
                            //导出文件都要保留文件名，没有办法
                            if (field.FieldType == "UploadFile" || field.FieldType == "UploadButton" || field.FieldType == "Signature" || field.FieldName == "Avatar") 
                            {
                                if(fmtFieldVal != null)
                                {
                                    fmtFieldVal = fmtFieldVal.ToString().GetRemoteFromPart();
                                }    
                            }
                            // The same suffix rule as the header loop is applied, so each cell
                            // lands in the column that was created for its field.
                            var col = field.DisplayName;
                            if (fixedFields.Contains(col))
                            {
                                col += field.FieldName;
                            }
                            dr[col] = fmtFieldVal;
                        }
                    }
                    dt.Rows.Add(dr);
                }
                ExportHelper.ExportDataTableToExcel(dt, thisFileName);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the name of the attendee type whose Id matches, or an empty string. A blank
        /// typeId returns early, so the "all" placeholder with Id "" is never matched.
        /// </summary>
        private string StrAttendeeTypeName(string typeId)
        {
            var str = "";
            if (!View.AttendeeTypes.IsEmpty() && !typeId.IsNullOrWhiteSpace())
            {
                // Find is a linear scan of the picker list, and the first match wins.
                var type = View.AttendeeTypes.Find(x => x.Id == typeId);
                if (type != null)
                {
                    return type.Name;
                }
            }
            return str;
        }


        /// <summary>
        /// Blocks on the asynchronous field fetch until it finishes. It then keeps every
        /// registration field whose name is not in OnsiteAttendeeFields. When a field's DisplayName
        /// repeats one already kept, FieldName is appended to it. For example, fields named "a" and
        /// "b" that both show "X" become "X" and "Xb".
        /// </summary>
        private void InitShowFields()
        {
            var fields = BventFieldModel.GetRegFieldsAsync(Settings.SelectedBventId).ConfigureAwait(false).GetAwaiter().GetResult();
            // A new list is assigned even when the fetch returns nothing, so ShowFields is never
            // null after init.
            View.ShowFields = new List<BventField>();
            if (fields != null && fields.Any())
            {
                foreach (var field in fields)
                {
                    if (BventFieldExt.OnsiteAttendeeFields.Contains(field.FieldName))
                    {
                        continue;
                    }
                    //重命名显示字段名
                    if (View.ShowFields.Exists(x => x.DisplayName == field.DisplayName))
                    {
                        // This changes the BventField object itself, so the new name is also what
                        // the export headers and cell lookups use.
                        field.DisplayName = field.DisplayName + field.FieldName;
                    }
                    View.ShowFields.Add(field);
                }
            }
        }


        /// <summary>
        /// Passes the id straight to the attendee model and returns that model's response as it is.
        /// </summary>
        public UploadAvatarResponse GetFileInfo(string id)
        {
            return AttendeeModel.GetFileInfo(id);
        }

    }
}
