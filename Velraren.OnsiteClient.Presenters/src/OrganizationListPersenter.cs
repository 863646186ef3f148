/*
 * Shows one page at a time of the exhibitors that match the view's filters, and exports every
 * matching exhibitor to an Excel file. The constructor routes the view's page-move event to
 * MoveToAsync and attaches the export handler to a BackgroundWorker. SearchExhibitor turns the
 * view's filters (registered only, check-in status, keywords) into one condition group and asks
 * the model for a single page; both paging and export go through it. ExportAsync first collects
 * all pages into a field and stores the file name, then starts the worker, which reads both
 * fields, so they must be set before RunWorkerAsync. Progress and results are published on the
 * "ExportExhibitorStateChanged" event bus topic.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using AppClientRuntimes = Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    ///     显示指定线下活动内所有展商的展商列表对应的展现层表示器。
    /// </summary>
    public class OrganizationListPersenter :AbstractPresenterBase<Exhibitor>
    {
        /// <summary>
        ///     初始化 OrganizationListPersenter 类的新实例。
        /// </summary>
        /// <param name="view">表示展商列表的展现层对象。</param>
        public OrganizationListPersenter(IOrganizationListView view) : base(view, ModelContainer.GetComponent<IExhibitorModel>())
        {
            this.View = view;
            // The base class receives the IExhibitorModel from ModelContainer, and this reads it
            // back through CurrentModel; an "as" cast yields null if that component is not an
            // IExhibitorModel.
            this.Model = CurrentModel as IExhibitorModel;
            ((IPagedListOperationView)view).PageMoving += View_PageMoving;
            // The worker is created by a field initializer, which runs before this constructor
            // body, so it is not null when the handler is attached.
            this._exporDataWorker.DoWork += _exporDataWorker_DoWork;
        }

        protected IOrganizationListView View { get; }
        protected IExhibitorModel Model { get; }

        /// <summary>
        /// Because this is async void, an exception from loading the first page cannot be observed
        /// by the caller of DoInitView.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            await this.MoveToFirstAsync();
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await this.MoveToAsync(e.MoveToPageIndex);
        }

        public async Task MoveToFirstAsync()
        {
            await this.MoveToAsync(1);
        }

        /// <summary>
        /// Page indexes are 1-based: MoveToFirstAsync passes 1, and the export loop also starts at
        /// 1. The whole DataSource is replaced with the returned page.
        /// </summary>
        public async Task MoveToAsync(int index)
        {
            this.View.DataSource = await this.SearchExhibitor(index);
        }

        private async Task<PaginatedItemsBody<Exhibitor>> SearchExhibitor(int index)
        {
            // The outer group joins the conditions added below with "AND", so every active filter
            // must hold. Each condition's own GroupOperator joins its field conditions. With no
            // filters active, the Conditions list stays empty.
            AttendeeConditionGroup conditionGroupFilter = new AttendeeConditionGroup()
            {
                Conditions = new List<AttendeeCondition>(),
                GroupOperator = "AND"
            };

            // When unregistered data is hidden, one condition requires both that Status equals the
            // registered code and that DisabledStatus equals "0".
            if (this.View.RemoveNotRegisteredData)
            {
                conditionGroupFilter.Conditions.Add(new AttendeeCondition()
                {
                    GroupOperator = "AND",
                    FieldConditions = new List<AttendeeFieldCondition>()
                    {
                        new AttendeeFieldCondition {
                            FieldName="Status",
                            FieldValue=RegStatus.Registered.Code,
                            Operator="EQ",
                            FieldType="Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName="DisabledStatus",
                            FieldValue="0",
                            Operator="EQ",
                            FieldType="Numeric"
                        }
                    }
                });
            }

            // A blank or whitespace status adds no filter. Only the signed-in code is passed
            // through as given; any other non-blank value, including an unknown one, filters on
            // the unsigned-in code.
            if (!string.IsNullOrWhiteSpace(this.View.CheckinStatus))
            {
                if (this.View.CheckinStatus == CheckinStatus.SignedIn.Code)
                {
                    conditionGroupFilter.Conditions.Add(new AttendeeCondition()
                    {
                        GroupOperator = "AND",
                        FieldConditions = new List<AttendeeFieldCondition>()
                        {
                            new AttendeeFieldCondition
                            {
                                FieldName="CheckinStatus",
                                FieldValue=this.View.CheckinStatus,
                                Operator="EQ",
                                FieldType="Textbox"
                            }
                        }
                    });
                }
                else
                {
                    conditionGroupFilter.Conditions.Add(new AttendeeCondition()
                    {
                        GroupOperator = "AND",
                        FieldConditions = new List<AttendeeFieldCondition>()
                        {
                            new AttendeeFieldCondition
                            {
                                FieldName="CheckinStatus",
                                FieldValue=CheckinStatus.UnSignedIn.Code,
                                Operator="EQ",
                                FieldType="Textbox"
                            }
                        }
                    });
                }
            }

            if (!string.IsNullOrWhiteSpace(this.View.SearchKeyWords))
            {
                // LIKE conditions take "/" as their escape character
                var keyWords = this.View.SearchKeyWords.Replace("/", "//");
                // The six LIKE field conditions are joined with "OR", so a keyword found in any
                // one of these fields is a match. For example, the input "A/B" is sent as "A//B".
                conditionGroupFilter.Conditions.Add(new AttendeeCondition()
                {
                    GroupOperator = "OR",
                    FieldConditions = new List<AttendeeFieldCondition>()
                    {
                        new AttendeeFieldCondition
                        {
                            FieldName="Name",
                            FieldValue=keyWords,
                            Operator="LIKE",
                            FieldType="Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName="ContactsFullName",
                            FieldValue=keyWords,
                            Operator="LIKE",
                            FieldType="Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName="ContactsPhone",
                            FieldValue=keyWords,
                            Operator="LIKE",
                            FieldType="Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName="OfflineBoothNumber",
                            FieldValue=keyWords,
                            Operator="LIKE",
                            FieldType="Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName="AgencyName",
                            FieldValue=keyWords,
                            Operator="LIKE",
                            FieldType="Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName="AgencyCode",
                            FieldValue=keyWords,
                            Operator="LIKE",
                            FieldType="Textbox"
                        }
                    }
                });
            }

            // The page size comes from the view, so export fetches pages of the same size as the
            // on-screen list.
            return await this.Model.GetPaginatedOrganizationsAsync(index, this.View.PageSize, conditionGroupFilter);
        }

        /// <summary>
        /// Returns false and reports Completed only when nothing matches. Otherwise it returns true
        /// as soon as the worker starts, before the file is written, and the outcome arrives later
        /// as bus events. If a previous export is still running, RunWorkerAsync throws
        /// InvalidOperationException.
        /// </summary>
        public async Task<bool> ExportAsync(string fileName)
        {
            //获取展商列表
            this.exportExhibitors = await this.GetExportExhibitors();
            // GetExportExhibitors returns an empty list, not null, when nothing matches.
            if (!this.exportExhibitors.Any())
            {
                this.View.ShowMessage("无展商记录可导出", "提示");
                EventBus.Publish("ExportExhibitorStateChanged", new AppInfrastructure.EventArgs.ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Completed, $"没有可以导出的展商数据"));
                return false;
            }
            this.exportFileName = fileName;
            this._exporDataWorker.RunWorkerAsync();
            return true;
        }

        /// <summary>
        ///     导出展商信息
        /// </summary>
        private List<Exhibitor> exportExhibitors;
        /// <summary>
        /// Set on the caller's thread by ExportAsync and read on the worker thread by
        /// _exporDataWorker_DoWork.
        /// </summary>
        private string exportFileName;
        private readonly BackgroundWorker _exporDataWorker = new BackgroundWorker();
        /// <summary>
        /// Runs on a BackgroundWorker thread. On success it publishes Completed and then Finished.
        /// If any step throws, it publishes one Completed event carrying the exception text. In
        /// that case succeeded stays false, so the finally block adds nothing.
        /// </summary>
        private void _exporDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            EventBus.Publish("ExportExhibitorStateChanged", new AppInfrastructure.EventArgs.ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Processing, ResourceVisitor.GetString("System_Tips_Loading", ("开始导出展商数据..."))));
            bool succeeded = false;
            try
            {
                var export = new AppInfrastructure.Utilities.ExportHelperEx();
                // ExportAsync has already rejected an empty list. If the list were empty here,
                // SaveExcel would still run without a sheet having been written.
                if (this.exportExhibitors.Any())
                {
                    var dtData = ChangeToDataTable(this.exportExhibitors);
                    dtData.TableName = "展商数据";
                    export.WriteDataTableToExcel(dtData);
                }
                export.SaveExcel(this.exportFileName);
                succeeded = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                EventBus.Publish("ExportExhibitorStateChanged", new AppInfrastructure.EventArgs.ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Completed, $"导出报错{ex.ToString()}"));
            }
            finally
            {
                if (succeeded)
                {
                    EventBus.Publish("ExportExhibitorStateChanged", new AppInfrastructure.EventArgs.ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Completed, ResourceVisitor.GetString("System_Tips_ExportSuccessful", "导出展商完成")));
                    //同步发布状态
                    EventBus.Publish("ExportExhibitorStateChanged", new AppInfrastructure.EventArgs.ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Finished, ResourceVisitor.GetString("System_Tips_ExportSuccessful", "导出展商完成")));
                }
            }
        }

        /// <summary>
        /// Builds one column per exported field, named by its display name from the field metadata;
        /// CheckinCode, CheckinStatus and CreatedDate take the attendee field names. Rows are
        /// filled by looking up those same names, so two fields that share a display name would
        /// make Columns.Add throw DuplicateNameException.
        /// </summary>
        private DataTable ChangeToDataTable(List<Exhibitor> exhibitors)
        {
            // A null or empty list gives a table with no columns and no rows.
            if (exhibitors == null || !exhibitors.Any())
            {
                return new DataTable();
            }

            DataTable dtData = new DataTable();
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("Id")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("Name")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("AgencyName")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetAttendeeFieldDisplayName("CheckinCode")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetAttendeeFieldDisplayName("CheckinStatus")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("CheckinName")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("CheckinPhone")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("AuditStatus")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("DisabledStatus")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("OfflineBoothNumber")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("BoothArea")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("ContactsFullName")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("ContactsPhone")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("FreeCardQuota")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("ApplyCardQuota")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("TotalCertificateCount")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("TotalPrintCertificateCount")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("TotalReceiveCertificateCount")));
            dtData.Columns.Add(new DataColumn(AppInfrastructure.Extensions.BventFieldExt.GetAttendeeFieldDisplayName("CreatedDate")));

            foreach (var exhibitor in exhibitors)
            {
                // One Processing event is published per exhibitor, from the worker thread, so
                // listeners must handle cross-thread calls.
                EventBus.Publish("ExportExhibitorStateChanged", new AppInfrastructure.EventArgs.ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Processing, $"正在导出{exhibitor.Name}..."));

                DataRow row = dtData.NewRow();
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("Id")] = exhibitor.Id;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("Name")] = exhibitor.Name;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("AgencyName")] = exhibitor.AgencyName;
                row[AppInfrastructure.Extensions.BventFieldExt.GetAttendeeFieldDisplayName("CheckinCode")] = exhibitor.CheckinCode;
                // The status fields are converted to display text through GetFormatedFieldValue
                // instead of being written as raw codes.
                row[AppInfrastructure.Extensions.BventFieldExt.GetAttendeeFieldDisplayName("CheckinStatus")] = exhibitor.GetFormatedFieldValue("CheckinStatus", exhibitor.CheckinStatus);
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("CheckinName")] = exhibitor.CheckinName;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("CheckinPhone")] = exhibitor.CheckinPhone;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("AuditStatus")] = exhibitor.GetFormatedFieldValue("AuditStatus", exhibitor.AuditStatus);
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("DisabledStatus")] = exhibitor.GetFormatedFieldValue("DisabledStatus", exhibitor.DisabledStatus);
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("OfflineBoothNumber")] = exhibitor.OfflineBoothNumber;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("BoothArea")] = exhibitor.BoothArea;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("ContactsFullName")] = exhibitor.ContactsFullName;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("ContactsPhone")] = exhibitor.ContactsPhone;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("FreeCardQuota")] = exhibitor.FreeCardQuota;
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("ApplyCardQuota")] = exhibitor.ApplyCardQuota;
                // The certificate totals are computed by calls on the exhibitor, not read from
                // stored fields.
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("TotalCertificateCount")] = exhibitor.TotalCertificateCount();
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("TotalPrintCertificateCount")] = exhibitor.TotalPrintCertificateCount();
                row[AppInfrastructure.Extensions.BventFieldExt.GetExhibitorFieldDisplayName("TotalReceiveCertificateCount")] = exhibitor.TotalReceiveCertificateCount();
                // Uses a fixed 24-hour format with seconds, so the exported text does not depend
                // on the machine's culture settings.
                row[AppInfrastructure.Extensions.BventFieldExt.GetAttendeeFieldDisplayName("CreatedDate")] = exhibitor.CreatedDate.ToString("yyyy-MM-dd HH:mm:ss");
                dtData.Rows.Add(row);
            }
            return dtData;
        }



        /// <summary>
        ///     获取更多数据
        /// </summary>
        public async Task<List<Exhibitor>> GetExportExhibitors()
        {
            int pageIndex = 1;
            var checkpointId = AppClientRuntimes.Settings.SelectedCheckPointId;
            List<Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate.Exhibitor> allExhibitor = new List<Exhibitor>();
            while (true)
            {
                // A Processing event is published before each page request, so the page number in
                // the message is the one being fetched.
                EventBus.Publish("ExportExhibitorStateChanged", new AppInfrastructure.EventArgs.ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Processing, $"下载展商数据,第{pageIndex}页"));
                PaginatedItemsBody<Exhibitor> paginatedOrg = await this.SearchExhibitor(pageIndex);

                if (pageIndex == 1)
                {
                    if (paginatedOrg == null || paginatedOrg.RecordCount == 0)
                    {
                        return allExhibitor;
                    }
                }

                // Items from a page are appended only when its RecordCount is positive.
                if (paginatedOrg.RecordCount > 0)
                {
                    allExhibitor.AddRange(paginatedOrg.List);
                }

                // The loop has no page limit; only IsLastPage ends it.
                if (paginatedOrg.IsLastPage)
                {
                    break;
                }

                pageIndex++;
            }

            return allExhibitor;
        }

        /// <summary>
        ///     保存短信发送参数
        /// </summary>
        public async Task<string> SaveSmsSendParamAsync(List<string> attendeeIds)
        {
            // Passes straight through to the exhibitor model and returns the string that the model
            // produces.
            return await this.Model.SaveSmsSendParamAsync(attendeeIds);
        }

        /// <summary>
        ///     获取组织端二维码授权码
        /// </summary>
        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            // The login model is resolved at call time. ConfigureAwait(false) lets the
            // continuation run off the caller's context, so callers touching UI after this must
            // marshal back.
            return await ModelContainer.GetComponent<ILoginModel>().GetWebAuthCodeAsync().ConfigureAwait(false);
        }
    }
}
