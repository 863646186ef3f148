/*
 * Loads one print task into a detail view: on initialization it fetches the event attendee types
 * and then the print task for the selected event, and assigns each to the view.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.Presenters
{
	public class PrintTaskDetailPersenter : AbstractPresenterBase<PrintTask>
	{
		protected IPrintTaskDetailView DetailView { get; }
		public PrintTaskDetailPersenter(IPrintTaskDetailView view) : base(view, ModelContainer.GetComponent<IPrintTaskModel>())
		{
			DetailView = view;
		}

		protected override async void DoInitView(params string[] args)
		{
			var bventId = ClientRuntimes.Settings.SelectedBventId;
			DetailView.AttendeeTypes = await ModelContainer.GetComponent<IBventModel>().GetBventAttendeeTypesAsync();
			// args[0] is the print task id and must be supplied. The two awaits run one after the
			// other, so the attendee types are set before the data context.
			DetailView.DataContext = await ((IPrintTaskModel)CurrentModel).GetPrintTaskDetailAsync(bventId, args[0]);
		}
	}
}
