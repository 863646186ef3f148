/*
 * Shows paged print-record details for the selected event, filtered by the view's keywords. Init
 * renders the view and loads page 1. Each page move stores the page index on the view before
 * fetching, and RefreshCurrentData re-queries that stored page and returns its items without
 * rebinding the view.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class PrintRecordDetailPersenter : AbstractPresenterBase<PrintRecordDetail>
    {
        protected ICertificateReceiveRecordListView View { get; }
        protected Model.Interfaces.IPrintModel Model { get; }
        public PrintRecordDetailPersenter(ICertificateReceiveRecordListView view)
            : base(view, ModelContainer.GetComponent<Model.Interfaces.IPrintModel>())
        {
            View = view;
            this.Model = (Model.Interfaces.IPrintModel)this.CurrentModel;
            view.PageMoving += View_PageMoving;
        }

        /// <summary>
        /// RenderView runs before the first fetch. Because this is async void, callers do not wait
        /// for the data.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            View.RenderView();
            await MoveToFirstAsync();
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        public async Task MoveToAsync(int index)
        {
            // Set before the await, so a refresh issued mid-load uses the newly requested page.
            View.CurrentPageIndex = index;
            var ret = await SearchCertificateReceiveRecordAsync(index);
            View.DataSource = ret;
        }


        private async Task<PaginatedItemsBody<PrintRecordDetail>> SearchCertificateReceiveRecordAsync(int index)
        {
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            // Page size and keywords come from the view on every call, so edits to them apply at
            // the next fetch.
            return await Model.GetExhibitorPrintRecordDetialRecordsAsync(bventId, index, View.PageSize, View.KeyWords);
        }

        /// <summary>
        /// Returns a new empty list instead of null when the page has no items; the view's
        /// DataSource is left untouched.
        /// </summary>
        public async Task<List<PrintRecordDetail>> RefreshCurrentData()
        {
            List<PrintRecordDetail> result = new List<PrintRecordDetail>();
            var resp = await SearchCertificateReceiveRecordAsync(View.CurrentPageIndex);
            if (resp.List != null && resp.List.Any())
            {
                return resp.List.ToList();
            }
            return result;
        }

        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }
    }
}
