/*
 * Drives a paged print task list view. Initialization and each PageMoving event from the view load
 * one page of print tasks for the selected event, sized by the view's PageSize, and hand it to the
 * view as its data source. Cancelling and counting go through the shared PrintJobScheduler
 * instance. Batch cancellation also reports the new status to the model.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.ResponseEntities;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
	public class PrintTaskListPersenter : AbstractPresenterBase<PrintTask>
	{
		protected IPrintTaskListView View { get; }
		protected IPrintTaskModel Model { get; }
		public PrintTaskListPersenter(IPrintTaskListView view) : base(view, ModelContainer.GetComponent<IPrintTaskModel>())
		{
			View = view;
			Model = (IPrintTaskModel)CurrentModel;
			// Subscribing here lets the view request pages by index without knowing the model.
			View.PageMoving += View_PageMoving;
		}

		protected override async void DoInitView(params string[] args)
		{
			await MoveToFirstAsync();
		}

		private async void View_PageMoving(object sender, PageMovingEventArgs e)
		{
			await MoveToAsync(e.MoveToPageIndex);
		}

		public async Task MoveToAsync(int index)
		{
			string bventId = ClientRuntimes.Settings.SelectedBventId;
			PaginatedItemsBody<PrintTask> result = await ((IPrintTaskModel)CurrentModel).GetPaginatedPringTasksAsync(bventId, index, View.PageSize);
			View.DataSource = result;
		}

		public async Task MoveToFirstAsync()
		{
			// Pages are numbered from 1 here.
			await MoveToAsync(1);
		}

		public async Task<bool> BatchCancelPrintTask(List<PrintTask> tasks)
		{
			var taskIds = tasks.Select(t => t.Id).ToList();
			var failedIds = PrintJobScheduler.Instance.BatchCancelPrintTasks(taskIds);
			// The server status is set to "Cancelled" only when the scheduler reports no failed
			// ids; otherwise the method returns true without updating it.
			if (!failedIds.Any())
			{
				var model = (IPrintTaskModel)CurrentModel;
				var bventId = ClientRuntimes.Settings.SelectedBventId;
				return await model.BatchUpdatePrintTaskStatusAsync(bventId, taskIds, "Cancelled");
			}
			return true;
		}



		public int GetPrintTaskCount()
		{
			return PrintJobScheduler.Instance.GetPrintTaskCount(true);
		}

		public void CancleAllPrintTask()
		{
			PrintJobScheduler.Instance.CancelAll(true);
		}
	}
}
