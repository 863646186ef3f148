/*
 * Shows gate logs one page at a time. When the view raises PageMoving, the handler asks the
 * gate-log model for that page at the view's PageSize and assigns the result as the view's
 * DataSource. Initialisation loads nothing, so no rows appear until the view first raises
 * PageMoving.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class DeviceGateLogPersenter : AbstractPresenterBase<GateLog>
    {
        protected IDeviceGateLogView View { get; }

        protected IDeviceGateLogModel Model { get; }


        public DeviceGateLogPersenter(IViewBase view) : base(view, ModelContainer.GetComponent<IDeviceGateLogModel>())
        {
            // CurrentModel and CurrentView are cast once here. The cast throws
            // InvalidCastException if they do not implement the gate-log interfaces.
            this.Model = (IDeviceGateLogModel)this.CurrentModel;

            View = (IDeviceGateLogView)this.CurrentView;

            // Subscribing in the constructor ties paging to this presenter for as long as the view
            // keeps its handler.
            View.PageMoving += View_PageMoving;
        }

        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await this.MoveToAsync(e.MoveToPageIndex);
        }

        private async Task MoveToAsync(int index)
        {
            var gateLogs = await this.Model.GetPaginatedGateLogsAsync(index, View.PageSize);
            View.DataSource = gateLogs;
        }

        protected override void DoInitView(params string[] args)
        {
        }
    }
}
