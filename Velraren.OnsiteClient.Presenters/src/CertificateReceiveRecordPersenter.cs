/*
 * Shows paged certificate receive records from the exhibitor model and exports every matching
 * record to an Excel file. The constructor subscribes to the view's page-moving event, so each
 * page request re-queries the model with that index, the view's page size and its keywords, and
 * assigns the result as the view's data source. Initialization renders the view and then loads
 * page 1. Export reads the model in blocks of 800 until the last page, builds a DataTable whose
 * columns are display names, and passes it to the export helper.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class CertificateReceiveRecordPersenter : AbstractPresenterBase<Exhibitor>
    {
        protected ICertificateReceiveRecordListView View { get; }

        protected IExhibitorModel Model { get; }

        public CertificateReceiveRecordPersenter(ICertificateReceiveRecordListView view) : base(view, ModelContainer.GetComponent<IExhibitorModel>())
        {
            View = view;
            // The base keeps the model passed to it as CurrentModel; this cast works because that
            // model is the IExhibitorModel fetched from ModelContainer in the constructor call.
            Model = (IExhibitorModel)CurrentModel;
            view.PageMoving += View_PageMoving;
        }

        protected override async void DoInitView(params string[] args)
        {
            // The view is rendered before the first query, and that query reads the view's page
            // size and keywords.
            View.RenderView();
            await MoveToFirstAsync();
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }
        public async Task MoveToAsync(int index)
        {
            // The index is stored before the search is awaited, so a RefreshCurrentData call made
            // during the search already uses the new page.
            View.CurrentPageIndex = index;
            var pgResult = await SearchCertificateReceiveRecordAsync(index);
            View.DataSource = pgResult;
        }

        private async Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int index)
        {
            return await Model.SearchCertificateReceiveRecordAsync(index, View.PageSize, View.KeyWords);
        }

        public async Task<List<CertificateReceiveRecord>> RefreshCurrentData()
        {
            var result = new List<CertificateReceiveRecord>();
            // Re-runs the query for the view's current index, page size and keywords. It returns a
            // new list of that page's items, or an empty list when the page has none.
            var pgResult = await SearchCertificateReceiveRecordAsync(View.CurrentPageIndex);
            if (pgResult.List != null && pgResult.List.Any())
            {
                return pgResult.List.ToList();
            }
            return result;
        }

        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        /// <summary>
        /// 导出记录
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public async Task<bool> ExportRecordsAsync(string fileName)
        {
            // Pages are 1-based. The file name is derived once for page index 1, so all records
            // end up in a single file.
            int pageIndex = 1;
            var toExportList = new List<CertificateReceiveRecord>();
            var thisFileName = ExportHelper.GetFileNameByPageIndex(fileName, 1);
            while (true)
            {
                var pgResult = await Model.SearchCertificateReceiveRecordAsync(pageIndex, 800, View.KeyWords);

                // Only the first page decides whether anything exists. A null result or a zero
                // RecordCount shows a message and returns false, and no file is written.
                if (pageIndex == 1)
                {
                    if (pgResult == null || pgResult.RecordCount == 0)
                    {
                        View.ShowMessage("无领证记录可导出", "提示");
                        return false;
                    }
                }

                if (pgResult.RecordCount > 0)
                {
                    foreach (var item in pgResult.List)
                    {
                        toExportList.Add(item);
                    }
                }
                // The loop stops only when the model sets IsLastPage. For example, with 2,000
                // matching records and 800 per page, three requests are made if the model marks
                // page 3 (400 items) as last.
                if (pgResult.IsLastPage) break;
                pageIndex++;
            }

            DataTable dataTable = new DataTable();

            // Each column name comes from BventFieldExt, and the rows below are indexed with the
            // same calls, so the header text and the cell lookup stay the same.
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetAttendeeFieldDisplayName("Id"))); // 参会ID
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetAttendeeFieldDisplayName("FullName"))); // 参会者姓名
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetAttendeeFieldDisplayName("Mobile"))); // 手机号
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetAttendeeFieldDisplayName("Email"))); // 邮箱
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetAttendeeFieldDisplayName("Company"))); // 公司
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetAttendeeFieldDisplayName("AttendeeOrgName"))); // 单位
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetAttendeeFieldDisplayName("AttendeeTypeName"))); // 类型
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetEntityDisplayName<CertificateReceiveRecord>("ReceiveName"))); // 领证人姓名
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetEntityDisplayName<CertificateReceiveRecord>("ReceiveMobile"))); // 领证人手机号
            dataTable.Columns.Add(new DataColumn(BventFieldExt.GetEntityDisplayName<CertificateReceiveRecord>("ReceiveTime"))); // 领证时间
            
            foreach (var item in toExportList)
            {
                var dr = dataTable.NewRow();
                dr[BventFieldExt.GetAttendeeFieldDisplayName("Id")] = item.AttendeeId;
                // Attendee fields use null-conditional access, so a record without an Attendee
                // gets null cells rather than throwing.
                dr[BventFieldExt.GetAttendeeFieldDisplayName("FullName")] = item.Attendee?.FullName;
                dr[BventFieldExt.GetAttendeeFieldDisplayName("Mobile")] = item.Attendee?.Mobile;
                dr[BventFieldExt.GetAttendeeFieldDisplayName("Email")] = item.Attendee?.Email;
                dr[BventFieldExt.GetAttendeeFieldDisplayName("Company")] = item.Attendee?.Company;
                dr[BventFieldExt.GetAttendeeFieldDisplayName("AttendeeOrgName")] = item.Attendee?.AttendeeOrganizationName;
                dr[BventFieldExt.GetAttendeeFieldDisplayName("AttendeeTypeName")] = item.Attendee?.AttendeeTypeName;
                dr[BventFieldExt.GetEntityDisplayName<CertificateReceiveRecord>("ReceiveName")] = item.ReceiveName ?? ""; // 领证人姓名
                dr[BventFieldExt.GetEntityDisplayName<CertificateReceiveRecord>("ReceiveMobile")] = item.ReceiveMobile ?? ""; // 领证人手机号
                // A missing ReceiveTime becomes an empty cell. Otherwise it is written as text,
                // e.g. 2,5 past 9 in the morning becomes "yyyy-MM-dd 09:05:00" with the date
                // filled in.
                dr[BventFieldExt.GetEntityDisplayName<CertificateReceiveRecord>("ReceiveTime")] = item.ReceiveTime.HasValue ? item.ReceiveTime.Value.ToString("yyyy-MM-dd HH:mm:ss") : ""; // 领证时间

                dataTable.Rows.Add(dr);
            }

            ExportHelper.ExportDataTableToExcel(dataTable, thisFileName);
            // Returns true once the table has been handed to the export helper.
            return true;
        }
    }
}
