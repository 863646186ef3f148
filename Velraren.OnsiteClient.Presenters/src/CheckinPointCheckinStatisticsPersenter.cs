/*
 * Loads event statistics for the selected event and the view's TimeFrom–TimeTo range from the
 * statistics model, sets them as the view's DataContext and redraws the view. Initial display and
 * later refreshes take the same fetch-then-render path, so the view's time bounds must be set
 * before either runs.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Statistics;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class CheckinPointCheckinStatisticsPersenter : AbstractPresenterBase<BventStatistics>
    {
        protected IBventStatisticsView View => (IBventStatisticsView)CurrentView; 

        protected ICheckinPointCheckinStatisticsModel Model => (ICheckinPointCheckinStatisticsModel)CurrentModel; 

        protected ICheckinPointModel CheckinPointModel { get; }

        public CheckinPointCheckinStatisticsPersenter(IBventStatisticsView view) : base(view, ModelContainer.GetComponent<ICheckinPointCheckinStatisticsModel>())
        {
            this.CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
        }

        /// <summary>
        /// Because this is async void, the base class cannot await it: rendering happens only after
        /// the fetch completes, and a failed fetch is not reported back to the caller.
        /// </summary>
        protected async override  void DoInitView(params string[] args)
        {
            View.DataContext = await this.GetAllBventStatistics();
            View.RenderView();
        }

        public async Task RefreshBventStatistics()
        {
            View.DataContext = await this.GetAllBventStatistics();
            View.RenderView();
        }

        public async Task<BventStatistics> GetAllBventStatistics()
        {
            return await Model.GetAllStatisticsAsync(Settings.SelectedBventId, View.TimeFrom, View.TimeTo);
        }
    }
}
