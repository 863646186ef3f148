/*
 * Serves print-record and check-in-point lookups for a badge print-record view. It has no initial
 * load: data comes only when a caller asks for one attendee's records or for check-in points.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class PrintBadgeRecordPresenter : AbstractPresenterBase<PrintRecordDetail>
    {
        protected IPrintBadgeRecordView View { get; }
        protected Model.Interfaces.IPrintModel Model { get; }
        protected ICheckinPointModel CheckinPointModel { get; set; }


        /// <summary>
        /// The view is passed in as IViewBase and cast from CurrentView, so it must implement
        /// IPrintBadgeRecordView or construction throws.
        /// </summary>
        public PrintBadgeRecordPresenter(IViewBase view)
            : base(view, ModelContainer.GetComponent<Model.Interfaces.IPrintModel>())
        {
            this.Model = (Model.Interfaces.IPrintModel)this.CurrentModel;
            this.View = (IPrintBadgeRecordView)this.CurrentView;
            CheckinPointModel = ModelContainer.GetComponent<Model.Interfaces.ICheckinPointModel>();
        }

        protected override void DoInitView(params string[] args)
        {

        }


        public async Task<List<PrintRecordDetail>> GetPrintRecords(string attendeeId)
        {
            return await Model.GetAttendeePrintRecordsAsync(attendeeId);
        }


        /// <summary>
        /// Scopes the lookup to the selected event and passes an empty string as the second
        /// argument. A null result stays null rather than becoming an empty list.
        /// </summary>
        public async Task<List<Entity.Aggregates.CheckinPointAggregate.CheckinPoint>> GetCheckinPoints(List<string> checkinPointIds)
        {
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            var result = await CheckinPointModel.GetCheckinPointsAsync(bventId, "", checkinPointIds);
            return result?.ToList();
        }
    }
}
