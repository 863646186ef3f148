/*
 * Presenter for BventField that resolves an IBventFieldModel as its base model and an IBventModel
 * from ModelContainer, and does no view initialization.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.Presenters
{
    public class BventFieldPersenter : AbstractPresenterBase<BventField>
    {
        protected IBventFieldModel BventFieldModel { get; private set; }
        protected IBventModel BventModel { get; private set; }

        public BventFieldPersenter(IViewBase view)
            : base(view, ModelContainer.GetComponent<IBventFieldModel>())
        {
            // The cast requires the base model to be an IBventFieldModel, or construction throws
            // InvalidCastException.
            this.BventFieldModel = (IBventFieldModel)this.CurrentModel;
            this.BventModel = ModelContainer.GetComponent<IBventModel>();
        }

        protected override void DoInitView(params string[] args)
        {
        }

    }
}
