/*
 * Lists the external-screen style templates of the selected event for the screen type the view
 * reports, and offers deletion and name-existence checks scoped to that same event. Each call
 * reads Settings.SelectedBventId at call time, so switching events affects the next call without
 * rebuilding the presenter.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public  class ExtScreenTemplateListPresenter : AbstractPresenterBase<ScreenStyleTemplate>
    {
        public ExtScreenTemplateListPresenter(IExtScreenTemplateListView view) : base(view, ModelContainer.GetComponent<IExtScreenTemplateModel>())
        {
        }

        /// <summary>
        /// Because this is async void, nothing awaits it: view.Entites is assigned only after the
        /// template fetch completes.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            var view = (IExtScreenTemplateListView)CurrentView;

            var screenType = view.ScreenType;
            var bventId = Settings.SelectedBventId;

            var items = await ((IExtScreenTemplateModel)CurrentModel).GetScreenStyleTemplatesAsync(bventId, screenType);
            view.Entites = items;
        }

        public async Task<bool> DeleteAsync(string templateId)
        {
            var bventId = Settings.SelectedBventId;
            return await ((IExtScreenTemplateModel)CurrentModel).DeleteTemplateAsync(bventId, templateId);
        }

        public async Task<bool> IsExistNameAsync(string name)
        {
            var bventId = Settings.SelectedBventId;
            return await ((IExtScreenTemplateModel)CurrentModel).IsExistTemplateNameAsync(bventId, name, "");
        }
    }
}
