/*
 * Fills the template selection view with every badge template for the bvent id passed as the first
 * init argument. The work runs on a BackgroundWorker, which initializes the shared
 * IBadgeTemplateCenter and reads its templates. Only when the worker completes without error is
 * the list assigned to the view's Entites.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using System.Collections.Generic;
using System.ComponentModel;

namespace Velraren.OnsiteClient.Presenters
{
    public class SelectBadgeTemplatePresenter : AbstractPresenterBase<BadgeTemplate>
    {
        public SelectBadgeTemplatePresenter(IBadgeTemplateListView view)
            : base(view, ModelContainer.GetComponent<IBadgeTemplateModel>())
        {
        }

        protected override void DoInitView(params string[] args)
        {
            var view = (IBadgeTemplateListView)this.CurrentView;
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                var bventId = args[0];
                var cardDesignCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
                // Wait blocks the worker thread, not the caller, until the center is initialized.
                // Missing args or a failed load end up in e.Error.
                cardDesignCenter.InitializeAsync(bventId).Wait();
                e.Result = cardDesignCenter.GetAllCardDesigns(bventId);
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // On error the view is left unchanged and nothing is reported.
                if (e.Error != null)
                {
                    return;
                }
                // If the result is not an IList of BadgeTemplate, the as cast makes Entites null.
                view.Entites = e.Result as IList<BadgeTemplate>;
            };
            worker.RunWorkerAsync();
        }
    }
}
