/*
 * Drives the signed/unsigned attendee list at the selected check-in point. It pages attendees from
 * the delivery model using a query built from the view's attendee-type filter, search text and
 * check-in flag, and exports both groups to Excel. The column set (ShowFields) is built once in
 * the constructor from fixed onsite fields plus the event's registration fields, and both the grid
 * and the export depend on it. Initialisation loads the filter's attendee types, keeping only
 * personal-category ones.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class SignedAttendeesPersenter : AbstractPresenterBase<Attendee>
    {
        protected IUcSignedAttendeeListView View { get; }

        protected IAttendeeModel Model { get; }

        protected IDeliveryModel DeliveryModel { get; private set; }

        protected IBventFieldModel BventFieldModel { get; private set; }

        protected IAttendeeModel AttendeeModel { get; }

        protected IBventModel BventModel { get; }

        public SignedAttendeesPersenter(IUcSignedAttendeeListView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            View = view;
            this.Model = (IAttendeeModel)this.CurrentModel;

            this.DeliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
            this.BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();

            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            BventModel = ModelContainer.GetComponent<IBventModel>();

            view.PageMoving += View_PageMoving;
            // InitShowFields blocks on a model request, so construction does not return until the
            // registration fields arrive.
            this.InitShowFields();
        }
        protected override async void DoInitView(params string[] args)
        {
            View.AttendeeTypes = await this.GetBventAttendeeTypesAsync();
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await this.MoveToAsync(e.MoveToPageIndex);
        }

        public async Task MoveToFirstAsync()
        {
            await this.MoveToAsync(1);
        }

        public async Task MoveToAsync(int index)
        {
            ((IPagedListOperationView)this.View).CurrentPageIndex = index;
            // The page index is already stored on the view before the fetch, and DataSource is
            // then replaced by whatever the delivery model returns.
            string checkinPointId = Settings.SelectedCheckPointId;

            var query = new CheckinPointAttendeeQuery
            {
                AttendeeTypeIds = this.View.SelectedAttendeeTypeIds,
                CheckinPointId = checkinPointId,
                IsSignedIn = this.View.IsCheckinView,
                PageNo = index,
                PageSize = this.View.PageSize,
                SearchQuery = this.View.SearchQuery
            };

            var attendees = await this.DeliveryModel.GetSignedAttendeesAsync(query);

            View.DataSource = attendees;
          
        }

        public async Task<bool> ExportAsync(string fileName)
        {
            // Both groups are fetched in full before anything is written. GetExportAttendees
            // returns a non-null list whenever it completes.
            var signedList = await GetExportAttendees(true);
            var noSigned = await GetExportAttendees(false);

            // With no records in either group the user is told and SaveExcel is never called, so
            // no file is written.
            if (!signedList.Any() && !noSigned.Any())
            {
                View.ShowMessage("无记录可导出", "提示");
                return false;
            }

            var exportHelperEx = new ExportHelperEx();

            if (signedList.Any())
            {
                var fields = new List<BventField>();
                // Signed rows get a leading first-time column whose caption depends on whether the
                // check-in point type is "Access", then the name column, then the view's show
                // fields, whose SortIds start at 2.
                fields.Add(new BventField { FieldName = "FirstCheckinTime", DisplayName = View.CheckInPointType == "Access" ? "首次入场时间" : "首次签到时间", SortId = 0 });
                fields.Add(new BventField { FieldName = "FullName", DisplayName = "姓名", SortId = 1 });
                fields.AddRange(View.ShowFields);

                var exportData = this.ChangeToDataTable(signedList, fields);
                exportData.TableName = "已签到";
                exportHelperEx.WriteDataTableToExcel(exportData);
            }

            if (noSigned.Any())
            {
                var fields = new List<BventField>();
                // Unsigned attendees have no check-in time, so their table starts at the name
                // column.
                fields.Add(new BventField { FieldName = "FullName", DisplayName = "姓名", SortId = 1 });
                fields.AddRange(View.ShowFields);
                var exportData = this.ChangeToDataTable(noSigned, fields);
                exportData.TableName = "未签到";
                exportHelperEx.WriteDataTableToExcel(exportData);
            }

            exportHelperEx.SaveExcel(fileName);

            return true;
        }

        /// <summary>
        /// Builds an all-string table with one column per field, in field order, and one row per
        /// attendee. An empty or null attendee or field list yields a table with no columns.
        /// </summary>
        private DataTable ChangeToDataTable(List<AttendeeWithCheckinTimeViewModel> attendees, List<BventField> fields)
        {
            if (attendees == null || !attendees.Any())
            {
                return new DataTable();
            }

            if (fields == null || !fields.Any())
            {
                return new DataTable();
            }

            DataTable dt1 = new DataTable();

            foreach (var f in fields)
            {
                var columnName = f.DisplayName;
                // Column names must be unique within a DataTable, so a repeated caption gets the
                // field name appended. For example, two fields captioned Phone named Mobile and
                // Tel become Phone and PhoneTel; if that combined name also exists, Columns.Add
                // throws.
                if (dt1.Columns.Contains(columnName))
                {
                    columnName = columnName + f.FieldName;
                }
                DataColumn dc1 = new DataColumn(columnName);
                dt1.Columns.Add(dc1);
            }

            foreach (var attendee in attendees)
            {
                DataRow dr1 = dt1.NewRow();
                // Cells are filled by position, which lines up with the columns because both loops
                // walk the same field list.
                var colIndex = 0;

                foreach (var f in fields)
                {
                    var val = attendee.GetAttendeeFieldValue(f);
                    val = attendee.GetFormatedFieldValue(f, val);

                    // For upload fields the formatted value is treated as a file id and replaced
                    // by the file's name plus extension. If the synchronous lookup returns null,
                    // the id itself is exported.
                    if (f.FieldType == "UploadFile" && val != null)
                    {
                        var file = this.GetFileInfo(val.ToString());

                        if (file != null)
                        {
                            val = file.FileName + file.Extension;
                        }
                    }
                    // Null values become empty strings, so every cell holds text.
                    dr1[colIndex++] = val == null ? "" : val.ToString();
                }

                dt1.Rows.Add(dr1);
            }
            return dt1;
        }

        /// <summary>
        /// Collects every page for one check-in state, 800 attendees per request, until the model
        /// reports the last page.
        /// </summary>
        public async Task<List<AttendeeWithCheckinTimeViewModel>> GetExportAttendees(bool singed)
        {
            var pageIndex = 1;
            var checkinPointId = Settings.SelectedCheckPointId;

            var result = new List<AttendeeWithCheckinTimeViewModel>();
            while (true)
            {
                var query = new CheckinPointAttendeeQuery
                {
                    AttendeeTypeIds = this.View.SelectedAttendeeTypeIds,
                    CheckinPointId = checkinPointId,
                    IsSignedIn = singed,
                    PageNo = pageIndex,
                    PageSize = 800,
                    SearchQuery = this.View.SearchQuery
                };


                var attendees = await this.DeliveryModel.GetSignedAttendeesAsync(query);
                // A null or zero-count first page returns the empty list at once.
                if (pageIndex == 1)
                {
                    if (attendees == null || attendees.RecordCount == 0)
                    {
                        return result;
                    }
                }

                if (attendees.RecordCount > 0)
                {
                    result.AddRange(attendees.List);
                }

                // For example, 1,700 matches take three requests (800, 800, 100) when the model
                // sets IsLastPage on the third.
                if (attendees.IsLastPage)
                {
                    break;
                }

                pageIndex++;
            }

            return result;
        }

        public async Task<string> SaveSmsSendParamAsync(List<string> attendeeIds)
        {

            return await this.Model.SaveSmsSendParamAsync(attendeeIds);
        }


        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            return await ModelContainer.GetComponent<ILoginModel>().GetWebAuthCodeAsync().ConfigureAwait(false);
        }

        public UploadAvatarResponse GetFileInfo(string id)
        {
            return this.AttendeeModel.GetFileInfo(id);
        }

        /// <summary>
        /// Keeps only types whose group category is Personal, keyed by type id; a repeated id would
        /// make Dictionary.Add throw ArgumentException.
        /// </summary>
        private async Task<Dictionary<string, string>> GetBventAttendeeTypesAsync()
        {
            var types = await this.BventModel.GetBventAttendeeTypesAsync();
            Dictionary<string, string> dic = new Dictionary<string, string>();

            foreach (var type in types)
            {
                if (type.GroupCategoriesCode == AttendeeTypeGroupCategory.Personal.Code)
                {
                    dic.Add(type.Id, type.Name);
                }

            }
            return dic;
        }

        /// <summary>
        /// Orders columns with the fixed onsite fields first, their SortIds counting up from 2
        /// after the time (0) and name (1) columns, then the event's registration fields. For
        /// example, three onsite fields get 2, 3 and 4, and the first registration field gets 5.
        /// </summary>
        private void InitShowFields()
        {
            var showFields = new List<BventField>();

            var sortId = 2;
            for (var i = 0; i < BventFieldExt.OnsiteAttendeeFields.Count; i++)
            {
                showFields.Add(new BventField()
                {
                    FieldName = BventFieldExt.OnsiteAttendeeFields[i],
                    DisplayName = BventFieldExt.GetAttendeeFieldDisplayName(BventFieldExt.OnsiteAttendeeFields[i]),
                    SortId = sortId
                });
                sortId++;
            }

            // Fetched synchronously via GetResult, so the calling thread blocks until the request
            // ends; onsite fields are filtered out so no column appears twice.
            foreach (var item in this.BventFieldModel.GetRegFieldsAsync(Settings.SelectedBventId).ConfigureAwait(false).GetAwaiter().GetResult()
                .Where(p => !BventFieldExt.OnsiteAttendeeFields.Contains(p.FieldName)).ToList())
            {
                showFields.Add(new BventField()
                {
                    FieldName = item.FieldName,
                    DisplayName = item.DisplayName,
                    FieldType = item.FieldType,
                    Options = item.Options,
                    SortId = sortId
                });
                sortId++;
            }

            View.ShowFields = showFields;
        }
    }
}
