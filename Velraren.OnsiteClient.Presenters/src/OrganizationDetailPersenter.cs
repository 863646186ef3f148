/*
 * Shows one exhibitor. On init the Id of the view's current DataContext is used to fetch the full
 * exhibitor for the selected event, and that result replaces the DataContext before rendering.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class OrganizationDetailPersenter : AbstractPresenterBase<Exhibitor>
    {

        private IOrganizationDetailView View;
        protected IExhibitorModel ExhibitorModel { get; }
        public OrganizationDetailPersenter(IOrganizationDetailView view) : base(view, ModelContainer.GetComponent<IExhibitorModel>())
        {
            ExhibitorModel =(IExhibitorModel)CurrentModel;
            View = view;
        }


        protected override async void DoInitView(params string[] args)
        {
            // The view must already hold a DataContext with an Id when init runs; a null
            // DataContext throws here.
            this.View.DataContext = await GetOrganizationById(ClientRuntimes.Settings.SelectedBventId, View.DataContext.Id);
            View.RenderView();
        }

        public async Task<Exhibitor> GetOrganizationById(string bventId,string organizationId)
        {
           return await ExhibitorModel.GetExhibitorByIdAsync(bventId,organizationId);
        }
    }
}
