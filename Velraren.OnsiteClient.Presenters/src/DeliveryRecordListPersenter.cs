/*
 * Shows delivery records page by page. The constructor hooks the view's page-moving event to
 * MoveToAsync, which stores the page index and loads that page from the delivery record model
 * using the view's page size, keywords and query. Initialisation first loads page 1. Only if a
 * data source then exists does it seed the checkpoint list with an "all" entry and append the
 * event's enabled checkpoints. It renders the view in both cases.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 派送记录列表Presenter
    /// </summary>
    public class DeliveryRecordListPersenter : AbstractPresenterBase<Entity.Aggregates.DeliveryAggregate.DeliveryRecord>
    {
        protected IDeliveryRecordListView View { get; }
        protected IDeliveryRecordModel Model { get; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DeliveryRecordListPersenter(IDeliveryRecordListView view) : base(view, ModelContainer.GetComponent<IDeliveryRecordModel>())
        {
            View = view;
            // The base class exposes the component passed to its constructor as CurrentModel; here
            // it is cast back to the delivery record interface.
            this.Model = (IDeliveryRecordModel)CurrentModel;
            view.PageMoving += View_PageMoving;
        }

        protected override async void DoInitView(params string[] args)
        {
            await MoveToFirstAsync();
            if (View.DataSource != null)
            {
                View.CheckinPoints = new List<Entity.Aggregates.CheckinPointAggregate.CheckinPoint>() {
                 new Entity.Aggregates.CheckinPointAggregate.CheckinPoint() {
                      // This empty-Id, localized "all" entry stays first; LoadEventAllSpotsAsync
                      // appends the real checkpoints after it.
                      Id = "",
                      Name = ResourceVisitor.GetString("ComboBox_All", "全部"),
                 }
                };
                await LoadEventAllSpotsAsync();
            }
            View.RenderView();
        }
        /// <summary>
        /// 获取会议点
        /// </summary>
        public async void GetEventAllSpotsAsync()
        {
            await LoadEventAllSpotsAsync();
        }

        private async Task LoadEventAllSpotsAsync()
        {
            var model = ModelContainer.GetComponent<ICheckinPointModel>();
            // Asking for page 1 with int.MaxValue as the page size fetches every matching
            // checkpoint of the selected event in one call.
            var paginatedItemsBody = await model.GetPaginatedCheckinPointsAsync(1, int.MaxValue,Settings.SelectedBventId,"","Enable", "", "");
            if (paginatedItemsBody != null && paginatedItemsBody.List != null
                && paginatedItemsBody.List.Any())
            {
                // Results are appended, so CheckinPoints must already be set, as DoInitView does
                // before calling.
                View.CheckinPoints.AddRange(paginatedItemsBody.List.ToList());
            }
        }
        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        public async Task MoveToAsync(int index)
        {
            // The page index is set on the view before the search completes.
            View.CurrentPageIndex = index;
            var result = await Model.SearchDeliveryRecords(index, View.PageSize, View.KeyWords,View.RecordQuery);
            View.DataSource = result;
        }
        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }
    }
}
