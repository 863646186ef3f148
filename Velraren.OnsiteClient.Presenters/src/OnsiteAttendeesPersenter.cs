/*
 * Drives a paged attendee list for the selected check-in point and exports the attendee lists to a
 * spreadsheet. The view's Type value picks the query for the list. "1" and "2" call the same
 * delivery-model query with its boolean set to true or false. "3" runs a signed-attendee query
 * with IsSignedIn set to false. The constructor builds the column list (ShowFields) and hooks page
 * changes, and the export reuses that list plus fixed leading columns. Every fetch reads the
 * check-in point and search text at call time.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class OnsiteAttendeesPersenter : AbstractPresenterBase<Entity.Aggregates.AttendeeAggregate.Attendee>
    {
        protected IUcOnsiteAttendeeListView View { get; }

        /// <summary>
        /// Set from the base class's CurrentModel, which the constructor supplies from the
        /// container; SaveSmsSendParamAsync uses this one, while GetFileInfo uses AttendeeModel.
        /// </summary>
        protected Model.Interfaces.IAttendeeModel Model { get; }
        protected Model.Interfaces.IDeliveryModel DeliveryModel { get; private set; }
        protected Model.Interfaces.IBventFieldModel BventFieldModel { get; private set; }
        protected Model.Interfaces.IAttendeeModel AttendeeModel { get; }

        /// <summary>
        /// Runs InitShowFields last, so the view's ShowFields is set before DoInitView loads the
        /// first page. That call blocks the constructor until the registration fields arrive.
        /// </summary>
        public OnsiteAttendeesPersenter(IUcOnsiteAttendeeListView view)
            : base(view, ModelContainer.GetComponent<Model.Interfaces.IAttendeeModel>())
        {
            View = view;
            this.Model = (Model.Interfaces.IAttendeeModel)this.CurrentModel;
            DeliveryModel = ModelContainer.GetComponent<Model.Interfaces.IDeliveryModel>();
            BventFieldModel = ModelContainer.GetComponent<Model.Interfaces.IBventFieldModel>();
            AttendeeModel = ModelContainer.GetComponent<Model.Interfaces.IAttendeeModel>();
            view.PageMoving += View_PageMoving;

            this.InitShowFields();
        }

        /// <summary>
        /// Loads page 1 on init; async void, so callers cannot await completion.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            await MoveToFirstAsync();
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            // The view raises PageMoving with the target page, and this reloads that page with the
            // current Type and search text.
            await MoveToAsync(e.MoveToPageIndex);
        }

        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        /// <summary>
        /// Settings are read on each call, so changing the selected check-in point takes effect at
        /// the next page move. A Type outside "1" to "3" leaves ret null, and the view's DataSource
        /// becomes null.
        /// </summary>
        public async Task MoveToAsync(int index)
        {
            var checkinPointId = ClientRuntimes.Settings.SelectedCheckPointId;
            PaginatedItemsBody<AttendeeWithCheckinTimeViewModel> ret = null;

            if (View.Type == "1")
            {
                ret = await DeliveryModel.GetOnsiteAttendeesAsync(index, View.PageSize, checkinPointId, true, View.SearchQuery);
            }
            else if (View.Type == "2")
            {
                ret = await DeliveryModel.GetOnsiteAttendeesAsync(index, View.PageSize, checkinPointId, false, View.SearchQuery);
            }
            else if (View.Type == "3")
            {
                CheckinPointAttendeeQuery query = new CheckinPointAttendeeQuery
                {
                    PageNo = index,
                    PageSize = View.PageSize,
                    CheckinPointId = checkinPointId,
                    IsSignedIn = false,
                    SearchQuery = View.SearchQuery,
                };
                ret = await DeliveryModel.GetSignedAttendeesAsync(query);
            }
            View.DataSource = ret;
        }
        /// <summary>
        /// Asks for page 1 with the view's Total as page size so one page covers every record.
        /// Total must convert to an int, and only the Type "1" query (flag true) is used.
        /// </summary>
        public Task<PaginatedItemsBody<AttendeeWithCheckinTimeViewModel>> GetAllAttendees()
        {
            return DeliveryModel.GetOnsiteAttendeesAsync(1, Convert.ToInt32(View.Total), ClientRuntimes.Settings.SelectedCheckPointId, true, View.SearchQuery);
        }

        /// <summary>
        /// Builds the display columns in two passes: registration fields not in
        /// OnsiteAttendeeFields first, then each OnsiteAttendeeFields entry with its display name
        /// from GetAttendeeFieldDisplayName. SortId starts at 2 because ExportAsync places its
        /// fixed columns at 0 and 1. Example: three other registration fields and two onsite fields
        /// give SortIds 2, 3, 4, then 5, 6.
        /// </summary>
        private void InitShowFields()
        {
            var list = new List<BventField>();
            int sortId = 2;
            // Blocks synchronously on the async registration-field call; the Where filter keeps
            // onsite fields from appearing twice.
            foreach (var item in BventFieldModel.GetRegFieldsAsync(ClientRuntimes.Settings.SelectedBventId).ConfigureAwait(false).GetAwaiter().GetResult().Where(p => !BventFieldExt.OnsiteAttendeeFields.Contains(p.FieldName)).ToList())
            {
                list.Add(new BventField()
                {
                    FieldName = item.FieldName,
                    DisplayName = item.DisplayName,
                    FieldType = item.FieldType,
                    SortId = sortId++,
                });
            }
            for (int i = 0; i < BventFieldExt.OnsiteAttendeeFields.Count; i++)
            {
                list.Add(new BventField()
                {
                    FieldName = BventFieldExt.OnsiteAttendeeFields[i],
                    DisplayName = BventFieldExt.GetAttendeeFieldDisplayName(BventFieldExt.OnsiteAttendeeFields[i]),
                    SortId = sortId++,
                });
            }

            View.ShowFields = list;
        }

        /// <summary>
        /// Fetches all three lists in full before writing, so nothing is saved when every list is
        /// empty. Each non-empty list becomes one sheet, in the order Type 1, 2, 3, and all sheets
        /// go to a single file.
        /// </summary>
        public async Task<bool> ExportAsync(string fileName)
        {
            var onsiteList = await GetExportAttendees("1");
            var offsiteList = await GetExportAttendees("2");
            var outList = await GetExportAttendees("3");
            // When all three lists are empty, shows a message and returns false without creating a
            // file.
            if (!onsiteList.Any() && !offsiteList.Any() && !outList.Any())
            {
                View.ShowMessage("无签到记录可导出", "提示");
                return false;
            }

            ExportHelperEx helpr = new ExportHelperEx();
            if (onsiteList.Any())
            {
                var onsiteFields = new List<BventField>();
                // Both the Type 1 and Type 2 sheets read FirstCheckinTime into their first column,
                // with different headers.
                onsiteFields.Add(new BventField() { FieldName = "FirstCheckinTime", DisplayName = "最后签入时间", SortId = 0 });
                onsiteFields.Add(new BventField() { FieldName = "FullName", DisplayName = "姓名", SortId = 1 });
                onsiteFields.AddRange(View.ShowFields);
                var dt1 = ChangeToDataTable(onsiteList, onsiteFields);
                dt1.TableName = "场内人员";
                helpr.WriteDataTableToExcel(dt1);
            }
            if (offsiteList.Any())
            {
                var offsiteFields = new List<BventField>();
                offsiteFields.Add(new BventField() { FieldName = "FirstCheckinTime", DisplayName = "最后签出时间", SortId = 0 });
                offsiteFields.Add(new BventField() { FieldName = "FullName", DisplayName = "姓名", SortId = 1 });

                offsiteFields.AddRange(View.ShowFields);
                var dt2 = ChangeToDataTable(offsiteList, offsiteFields);
                dt2.TableName = "已出场人员";
                helpr.WriteDataTableToExcel(dt2);
            }
            if (outList.Any())
            {
                var outFields = new List<BventField>();
                // The Type 3 sheet has no time column, so Name is its first column.
                outFields.Add(new BventField() { FieldName = "FullName", DisplayName = "姓名", SortId = 1 });
                outFields.AddRange(View.ShowFields);

                var dt = ChangeToDataTable(outList, outFields);
                dt.TableName = "未到场人员";
                helpr.WriteDataTableToExcel(dt);
            }
            helpr.SaveExcel(fileName);
            return true;
        }

        /// <summary>
        /// Columns are added in field order, so row[i] lines up with fields[i]. Returns an empty
        /// table when attendees or fields are null or empty.
        /// </summary>
        private System.Data.DataTable ChangeToDataTable(List<AttendeeWithCheckinTimeViewModel> attendees, List<BventField> fields)
        {
            if (attendees == null || !attendees.Any()) return new System.Data.DataTable();
            if (fields == null || !fields.Any()) return new System.Data.DataTable();
            var table = new System.Data.DataTable();
            for (int i = 0; i < fields.Count; i++)
            {
                var item = fields[i];
                var columnName = item.DisplayName;
                // A repeated display name gets the field name appended to keep column names
                // unique. Example: a second "Phone" header for field "Tel" becomes "PhoneTel".
                if (table.Columns.Contains(columnName))
                {
                    columnName = columnName + item.FieldName;
                }
                table.Columns.Add(new System.Data.DataColumn(columnName));
            }

            foreach (var item in attendees)
            {
                var row = table.NewRow();
                for (int i = 0; i < fields.Count; i++)
                {
                    var field = fields[i];
                    // The raw value is fetched and then formatted. For UploadFile fields, the
                    // formatted value is treated as a file id.
                    var val = item.GetAttendeeFieldValue(field, false);
                    val = item.GetFormatedFieldValue(field, val, false);
                    if (field.FieldType == "UploadFile")
                    {
                        var fileResp = GetFileInfo(val.ToString());
                        // If the lookup returns nothing, the cell keeps the id text.
                        if (fileResp != null)
                        {
                            val = fileResp.FileName + fileResp.Extension;
                        }
                    }
                    row[i] = val;
                }
                table.Rows.Add(row);
            }

            return table;
        }


        /// <summary>
        /// Collects every page of one list type, 800 records per request, until the response
        /// reports IsLastPage. Example: 1700 records take pages 1, 2 and 3, holding 800, 800 and
        /// 100. An unknown type or an empty first page returns an empty list.
        /// </summary>
        public async Task<List<AttendeeWithCheckinTimeViewModel>> GetExportAttendees(string type)
        {
            var pageIndex = 1;
            var checkinPointId = ClientRuntimes.Settings.SelectedCheckPointId;

            List<AttendeeWithCheckinTimeViewModel> result = new List<AttendeeWithCheckinTimeViewModel>();
            while (true)
            {
                PaginatedItemsBody<AttendeeWithCheckinTimeViewModel> ret = null;
                if (type == "1")
                {
                    ret = await DeliveryModel.GetOnsiteAttendeesAsync(pageIndex, 800, checkinPointId, true, View.SearchQuery);
                }
                else if (type == "2")
                {
                    ret = await DeliveryModel.GetOnsiteAttendeesAsync(pageIndex, 800, checkinPointId, false, View.SearchQuery);
                }
                else if (type == "3")
                {
                    CheckinPointAttendeeQuery query = new CheckinPointAttendeeQuery
                    {
                        PageNo = pageIndex,
                        PageSize = 800,
                        CheckinPointId = checkinPointId,
                        IsSignedIn = false,
                        SearchQuery = View.SearchQuery,
                    };
                    ret = await DeliveryModel.GetSignedAttendeesAsync(query);
                }
                if (pageIndex == 1)
                {
                    if (ret == null || ret.RecordCount == 0)
                        return result;
                }
                // Later pages with zero records add nothing but still go through the IsLastPage
                // check.
                if (ret.RecordCount > 0)
                {
                    result.AddRange(ret.List);
                }
                if (ret.IsLastPage)
                    break;
                pageIndex++;
            }
            return result;
        }

        public async Task<string> SaveSmsSendParamAsync(List<string> attendeeIds)
        {
            return await Model.SaveSmsSendParamAsync(attendeeIds);
        }

        public async Task<Entity.Aggregates.UserAggregate.WebAuthCode> GetWebAuthCodeAsync()
        {
            var loginModel = ModelContainer.GetComponent<Model.Interfaces.ILoginModel>();
            // ConfigureAwait(false) means the caller's continuation may not run on the UI context.
            return await loginModel.GetWebAuthCodeAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// 获取文件信息
        /// </summary>
        public UploadAvatarResponse GetFileInfo(string id)
        {
            return AttendeeModel.GetFileInfo(id);
        }
    }
}
