/*
 * Shows paged groups of offline scan records, filtered by checkin point and scan date, and passes
 * check-in of selected groups to the delivery model. The constructor gives the view a fresh query
 * object and subscribes to page moves. Initialization seeds both filter lists with a leading empty
 * entry, appends the enabled checkin points and the known offline scan dates, renders the view,
 * and then loads page 1. Every page load goes through the view's query object and is skipped when
 * that object is null.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class OfflineCheckinGroupPersenter : AbstractPresenterBase<CheckinPoint>
    {
        protected IOfflineCheckinGroupView View { get; }
        protected IDeliveryModel Model { get; }
        public OfflineCheckinGroupPersenter(IOfflineCheckinGroupView view) : base(view, ModelContainer.GetComponent<IDeliveryModel>())
        {
            View = view;
            // The query is set before any load, so the null checks in MoveToAsync and
            // SearchOffLineScanRecordGroupAsync pass on the first page.
            View.OfflineCheckinGroupQuery = new Entity.Aggregates.DeliveryAggregate.SearchQuerys.OffLineCheckinGroupQuery();
            Model = (IDeliveryModel)CurrentModel;
            view.PageMoving += View_PageMoving;
        }

        protected override async void DoInitView(params string[] args)
        {
            // The entry with an empty Id is labelled with the "ComboBox_All" resource, and the
            // scan dates start with an empty string. Both are added before the fetched items are
            // appended with AddRange, so they stay first in the lists.
            View.CheckinPoints = new List<CheckinPoint>() { new CheckinPoint() { Id = "", Name = ResourceVisitor.GetString("ComboBox_All", "全部") } };
            View.ScanDates = new List<string>() { "" };
            await GetEventAllSpotsAsync();
            await GetAllOfflineScanDateAsync();
            View.RenderView();
            await MoveToFirstAsync();
        }

        /// <summary>
        /// 获取该活动下的所有已启用的签到点
        /// </summary>
        /// <returns></returns>
        private async Task GetEventAllSpotsAsync()
        {
            // Asks for page 1 with int.MaxValue as the page size, so one call returns every
            // checkin point of the selected event that has the "Enable" status.
            var model = await ModelContainer.GetComponent<ICheckinPointModel>().GetPaginatedCheckinPointsAsync(1, int.MaxValue, Settings.SelectedBventId, "", "Enable", "", "");
            if (model != null && model.List != null && model.List.Any())
            {
                View.CheckinPoints.AddRange(model.List.ToList());
            }
        }

        /// <summary>
        /// 获取所有离线扫描日期
        /// </summary>
        /// <returns></returns>
        private async Task GetAllOfflineScanDateAsync()
        {
            var model = await Model.GetAllOfflineScanDateAsync();
            if (model != null && model.Any())
            {
                View.ScanDates.AddRange(model);
            }
        }

        public async Task<bool> CheckInByOfflineGroupAsync(List<string> groupIds)
        {
            // The group ids go to the model unchanged, and the model's boolean is returned as is.
            return await Model.CheckInByOfflineGroupAsync(groupIds);
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        /// <summary>
        /// Does nothing when the view has no query. It does not write View.CurrentPageIndex, so
        /// RefreshCurrentData uses whatever index the view already holds.
        /// </summary>
        public async Task MoveToAsync(int index)
        {
            if (View.OfflineCheckinGroupQuery != null)
            {
                var pgResult = await SearchOffLineScanRecordGroupAsync(index);
                View.DataSource = pgResult;
            }
        }

        /// <summary>
        /// 获取人员组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private async Task<PaginatedItemsBody<OffLineScanRecordGroup>> SearchOffLineScanRecordGroupAsync(int index)
        {
            var query = View.OfflineCheckinGroupQuery;
            if (query != null)
            {
                return await Model.SearchOffLineScanRecordGroupAsync(index, View.PageSize, query);
            }
            // A null return means there is no query object. MoveToAsync checks the query itself
            // before it gets here.
            return null;
        }

        public async Task<List<OffLineScanRecordGroup>> RefreshCurrentData()
        {
            var result = new List<OffLineScanRecordGroup>();
            var pgResult = await SearchOffLineScanRecordGroupAsync(View.CurrentPageIndex);
            // Returns a new list of the current page's items, or an empty list when the page has
            // none.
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
    }
}
