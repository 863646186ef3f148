/*
 * Pages through the main bvent list for a list view and switches the client into a chosen bvent.
 * Each page move raised by the view refetches that page with the view's page size, newest flag,
 * keywords and bvent type, and assigns the result to the view's DataSource. Switching runs three
 * steps in order: enter the bvent, download its data, then update and save the global settings.
 * The settings are touched only after the first two steps succeed.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;

namespace Velraren.OnsiteClient.Presenters
{
    public class BventPresenter : AbstractPresenterBase<Bvent>
    {

        protected IBventModel BventModel { get; }
        protected IBventListView BventListView { get; }

        public BventPresenter(IViewBase view) : base(view, ModelContainer.GetComponent<IBventModel>())
        {
            BventModel = (IBventModel)CurrentModel;
            // The constructor accepts any IViewBase, but this cast throws unless the view also
            // implements IBventListView.
            BventListView = (IBventListView)CurrentView;
            BventListView.PageMoving += View_PageMoving;
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        private async Task MoveToAsync(int index)
        {
            var result = await BventModel.GetMainBventListAsync(
                index,
                BventListView.PageSize,
                BventListView.IsNewest,
                BventListView.KeyWords, BventListView.BventType);
            BventListView.DataSource = result;
        }

        protected override void DoInitView(params string[] args)
        {

            // Only the newest flag and the keywords are reset; the page index, page size and bvent
            // type keep whatever the view holds.
            BventListView.IsNewest = false;
            BventListView.KeyWords = "";

        }

        /// <summary>
        /// Uses the same filters as the page-move path, but returns the page to the caller instead
        /// of assigning DataSource.
        /// </summary>
        public async Task<PaginatedItemsBody<Bvent>> GetMainBventListAsync()
        {

            return await BventModel.GetMainBventListAsync(BventListView.CurrentPageIndex,
                BventListView.PageSize, BventListView.IsNewest, BventListView.KeyWords,BventListView.BventType);

        }

        public async Task<bool> RefreshAsync()
        {
            return await BventModel.RefreshAsync("");
        }

        public async Task<bool> SwitchInBventAsync(string bventId)
        {
            // 进入所选会议
            if (await BventModel.SwitchBventAsync("", bventId))
            {
                // 下载新会议数据
                if (await BventModel.RefreshAsync(bventId))
                {
                    // 更新当前会议
                    ClientRuntimes.Settings.SelectedBventId = bventId;
                    // This is reset before the detail is fetched, so a non-master bvent ends with
                    // an empty sub list rather than the previous bvent's list.
                    ClientRuntimes.Settings.SubBventList = new System.Collections.Generic.List<Bvent>();
                    ClientRuntimes.Settings.SelectedBvent = await BventModel.GetDetailAsync(bventId);
                    // 更新子会议列表
                    if (ClientRuntimes.Settings.SelectedBvent.IsMaster)
                    {
                       
                        // Only a master bvent gets its sub bvents loaded here.
                        ClientRuntimes.Settings.SubBventList = await BventModel.GetBventListByMainBventIdAsync(bventId);
                    }
                    // 保存全局变量
                    ClientRuntimes.SaveCurrentSettings();

                    return true;
                }
            }
            // Returned when entering or downloading fails; the global settings are left unchanged
            // in that case.
            return false;
        }
    }
}
