/*
 * Shows a paged, keyword-filtered list of check-in points for the selected event and the login
 * user's check-in point. Page changes raised by the view and explicit queries both go through
 * MoveToAsync. That method stores the page index on the view, fetches that page from
 * ICheckinPointModel and assigns the result as the view's DataSource. Page size and keywords are
 * read from the view on every fetch.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 签到点行为器
    /// </summary>
    public class CheckinPointListsPersenter : AbstractPresenterBase<CheckinPoint>
    {
        /// <summary>
        /// 签到点的模型
        /// </summary>
        protected ICheckinPointModel Model { get; private set; }

        /// <summary>
        /// 会议模块
        /// </summary>
        protected IBventModel BventModel { get; private set; }
        /// <summary>
        /// 签到点页面
        /// </summary>
        protected ICheckinPointListsView CheckinPointListView { get; private set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="view"></param>
        public CheckinPointListsPersenter(IViewBase view)
            : base(view, ModelContainer.GetComponent<ICheckinPointModel>())
        {
            this.Model = (ICheckinPointModel)this.CurrentModel;
            this.BventModel = ModelContainer.GetComponent<IBventModel>();

            this.CheckinPointListView = (ICheckinPointListsView)this.CurrentView;
            // Subscribing in the constructor lets the view's pager drive data loads with no
            // further setup.
            this.CheckinPointListView.PageMoving += View_PageMoving;

        }

        /// <summary>
        /// The event signature forces async void, so whoever raises PageMoving cannot await the
        /// load or observe its exceptions.
        /// </summary>
        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await this.MoveToAsync(e.MoveToPageIndex);
        }


        /// <summary>
        /// 转移到后台服务获取数据
        /// </summary>
        private async Task MoveToAsync(int index)
        {
            // The index is set before the fetch, so the view already reports the requested page
            // while data loads. For example, index 3 with PageSize 20 passes 3 and 20 to the
            // model, together with the selected event id, the user's check-in point id and the
            // current keywords.
            this.CheckinPointListView.CurrentPageIndex = index;
            var newData = await this.Model.GetPaginatedClerkCheckinPointsAsync(index, this.CheckinPointListView.PageSize,
                ClientRuntimes.Settings.SelectedBventId, ClientRuntimes.Settings.CurrentLoginUser.CheckinPointId, this.CheckinPointListView.KeyWords);
            this.CheckinPointListView.DataSource = newData;

        }


        public async Task MoveToFirstAsync()
        {
            // Because the first page is passed as 1, page indexes here start at 1.
            await this.MoveToAsync(1);
        }

        public async Task QueryAsync()
        {
            // A query always restarts at page 1 rather than the current page.
            await this.MoveToFirstAsync();
        }

        protected override void DoInitView(params string[] args)
        {
            // Clears any keywords before the first query runs.
            this.CheckinPointListView.KeyWords = "";
        }




    }
}
