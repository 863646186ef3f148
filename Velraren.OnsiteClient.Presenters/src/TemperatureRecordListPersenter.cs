/*
 * Backs the temperature record list: it searches records page by page through the delivery model,
 * using the query object held by the view, and answers the view's page-move events. Init starts
 * loading attendee types, fills the registration fields to show (minus the onsite attendee
 * fields), renders, then loads page 1. ExportAsync walks every result page in batches of 800 and
 * builds a DataTable with fixed columns around the dynamic field columns. It resolves attendee
 * type names and uploaded file names for each row, then writes the table to Excel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Newtonsoft.Json.Linq;

namespace Velraren.OnsiteClient.Presenters
{
    public class TemperatureRecordListPersenter : AbstractPresenterBase<CheckinPoint>
    {
        protected ITemperatureRecordListView View { get; }
        protected IDeliveryModel Model { get; }
        protected IAttendeeModel AttendeeModel { get; }
        protected IBventFieldModel BventFieldModel { get; private set; }

        /// <summary>
        /// The view gets a fresh empty query before subscribing, so the first search and every page
        /// move read the same query object the view edits.
        /// </summary>
        public TemperatureRecordListPersenter(ITemperatureRecordListView view) : base(view, ModelContainer.GetComponent<IDeliveryModel>())
        {
            View = view;
            Model = (IDeliveryModel)CurrentModel;
            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            View.TemperatureRecordQuery = new TemperatureRecordQuery();
            view.PageMoving += View_PageMoving;
        }

        /// <summary>
        /// The attendee type load is not awaited, so the first page may render before
        /// View.AttendeeTypes is filled.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            GetBventAttendeeTypesAsync();
            InitShowFields();
            View.RenderView();
            await MoveToFirstAsync();
        }

        /// <summary>
        /// 获取人群类型
        /// </summary>
        private async void GetBventAttendeeTypesAsync()
        {
            // With ConfigureAwait(false) the assignment below may run off the original thread; a
            // null or empty list leaves the previous AttendeeTypes in place.
            var list = await ModelContainer.GetComponent<IBventModel>().GetBventAttendeeTypesAsync().ConfigureAwait(false);
            if(list != null && list.Any())
            {
                View.AttendeeTypes = list;
            }
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        /// <summary>
        /// Page indexes are 1-based, as MoveToFirstAsync passes 1; the page size comes from the
        /// view.
        /// </summary>
        public async Task MoveToAsync(int index)
        {
            var result = await Model.SearchTemperatureRecordAsync(index, View.PageSize, View.TemperatureRecordQuery);
            View.DataSource = result;
        }

        #region 查询条件
        private void InitShowFields()
        {
            // Blocks on the async field query; a null result makes ShowFields null.
            var regFields = BventFieldModel.GetRegFieldsAsync(Settings.SelectedBventId).ConfigureAwait(false).GetAwaiter().GetResult();
            // Registration fields named in BventFieldExt.OnsiteAttendeeFields are dropped; the
            // rest become the dynamic columns used by the export.
            View.ShowFields = regFields?.Where(p => !BventFieldExt.OnsiteAttendeeFields.Contains(p.FieldName)).ToList();
        }
        #endregion

        /// <summary>
        /// 导出测温记录
        /// </summary>
        public async Task<bool> ExportAsync(string fileName)
        {
            List<TemperatureRecordQueryResult> allData = new List<TemperatureRecordQueryResult>();
            int pageIndex = 1;
            fileName = ExportHelper.GetFileNameByPageIndex(fileName, pageIndex);
            // Fetches pages of 800 until one is marked IsLastPage; for example 1,700 records take
            // pages 1, 2 and 3, the last holding 100.
            do
            {
                var result = await Model.SearchTemperatureRecordAsync(pageIndex, 800, View.TemperatureRecordQuery);
                // Only the first page decides whether there is anything to export; a null or
                // zero-count first page shows a message and returns false without writing a file.
                if (pageIndex == 1)
                {
                    if (result == null || result.RecordCount == 0)
                    {
                        View.ShowMessage("无測溫记录可导出", "提示");
                        return false;
                    }
                }
                if(result.RecordCount > 0)
                {
                    allData.AddRange(result.List);
                }
                if (result.IsLastPage)
                {
                    break;
                }
                pageIndex++;
            } while (true);
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("签到点名称"));
            dt.Columns.Add(new DataColumn("姓名"));
            dt.Columns.Add(new DataColumn("溫度"));
            dt.Columns.Add(new DataColumn("测温时间"));
            dt.Columns.Add(new DataColumn("签到设备"));
            dt.Columns.Add(new DataColumn("物理地址"));
            dt.Columns.Add(new DataColumn("签到方式"));
            // Maps each shown field to the column name actually used, since a name can be altered
            // to stay unique.
            var fieldColumns = new Dictionary<BventField, string>();
            // 动态字段
            if (!View.ShowFields.IsEmpty())
            {
                foreach (var field in View.ShowFields)
                {
                    string fieldName = field.DisplayName;
                    // A display name already taken gets the field's FieldName appended: two fields
                    // shown as 'Company', named 'Company' and 'OrgName', give columns 'Company'
                    // and 'CompanyOrgName'.
                    if (dt.Columns.Contains(fieldName))
                    {
                        fieldName += field.FieldName;
                    }
                    dt.Columns.Add(new DataColumn(fieldName));
                    fieldColumns[field] = fieldName;
                }
            }
            dt.Columns.Add(new DataColumn("人群类别"));
            dt.Columns.Add(new DataColumn("签到码"));
            dt.Columns.Add(new DataColumn("参会人角色"));
            dt.Columns.Add(new DataColumn("报名时间"));
            dt.Columns.Add(new DataColumn("门票名称"));
            dt.Columns.Add(new DataColumn("接待状态"));
            dt.Columns.Add(new DataColumn("邀约码"));
            dt.Columns.Add(new DataColumn("数据来源"));

            foreach (var item in allData)
            {
                var row = dt.NewRow();
                row["签到点名称"] = item.CheckInPointName ?? "";
                row["姓名"] = item.Attendee?.FullName ?? "";
                row["溫度"] = item.Temperature?.ToString("N2") ?? "";
                row["测温时间"] = item.TemperatureTime?.ToString("yyyy-MM-dd HH:mm:ss") ?? "";
                row["签到设备"] = item.DeviceName ?? "";
                row["物理地址"] = item.DeviceId ?? "";
                row["签到方式"] = item.InputType ?? "";
                // 动态字段
                if (!View.ShowFields.IsEmpty())
                {
                    foreach (var field in View.ShowFields)
                    {
                        // The raw value is read, then formatted for display; for UploadFile fields
                        // the value is a file id, replaced by file name plus extension when file
                        // info is found.
                        var val = item.Attendee?.GetAttendeeFieldValue(field, false);
                        val = item.Attendee?.GetFormatedFieldValue(field, val, false);
                        if(field.FieldType == "UploadFile")
                        {
                            var obj = GetFileInfo(val?.ToString());
                            if (obj != null)
                            {
                                val = obj.FileName + obj.Extension;
                            }
                        }
                        string columnName;
                        if (!fieldColumns.TryGetValue(field, out columnName))
                        {
                            columnName = field.DisplayName;
                        }
                        row[columnName] = val;
                    }
                }
                row["人群类别"] = StrAttendeeTypeName(item.Attendee?.AttendeeTypeId);
                row["签到码"] = item.Attendee?.CheckinCode ?? "";
                row["参会人角色"] = item.Attendee.GetFormatedFieldValue("AttendeeRole", item.Attendee?.AttendeeRole.ToString(), false, false) ?? "";
                row["报名时间"] = item.Attendee == null ? "" : item.Attendee.CreatedDate.ToString();
                row["门票名称"] = item.Attendee?.TicketName ?? "";
                row["接待状态"] = item.Attendee.GetFormatedFieldValue("ReceptionStatus", item.Attendee?.ReceptionStatus?.ToString(), false, false) ?? "";
                row["邀约码"] = item.Attendee?.InvitationCode ?? "";
                row["数据来源"] = item.Attendee.GetFormatedFieldValue("DataSources", item.Attendee?.DataSources, false, false) ?? "";
                dt.Rows.Add(row);
            }
            // Columns are written in the order they were added: seven fixed columns, the dynamic
            // fields, then eight attendee columns.
            ExportHelper.ExportDataTableToExcel(dt, fileName);
            return true;
        }

        /// <summary>
        /// Looks up the type name in View.AttendeeTypes; returns an empty string for a blank id, an
        /// empty list or no match.
        /// </summary>
        private string StrAttendeeTypeName(string typeId)
        {
            string str = "";
            if(!View.AttendeeTypes.IsEmpty() && typeId.IsNullOrWhiteSpace() == false)
            {
                var type = View.AttendeeTypes.Find(x => x.Id == typeId);
                if(type != null)
                {
                    return type.Name;
                }
            }
            return str;
        }

        public UploadAvatarResponse GetFileInfo(string id)
        {
            return AttendeeModel.GetFileInfo(id);
        }
    }
}
