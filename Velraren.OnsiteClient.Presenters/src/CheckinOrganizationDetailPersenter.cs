/*
 * Presents one organization's check-in details and lets the operator cancel that check-in, save
 * edits, or look up check-in records. The constructor resolves the models it needs from
 * ModelContainer. DoInitView resets the view's badge flag. CancelCheckinAsync and SaveModifyAsync
 * read their ids from the view's DataContext and CheckinPoint at the moment they are called, so
 * both must be set before either runs. After a successful save, the exhibitor is reloaded into the
 * view.
 */
using Autofac;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class CheckinOrganizationDetailPersenter : AbstractPresenterBase<Exhibitor>
    {
        protected ICheckinOrganizationDetailView CheckinOrganizationDetailView { get; }

        protected IExhibitorModel ExhibitorModel { get; }

        protected IAttendeeConditionModel AttendeeConditionModel { get; }

        protected IBadgeTemplateModel BadgeTemplateModel { get; }

        protected IDeliveryModel DeliveryModel { get; }

        /// <summary>
        /// ExhibitorModel is not resolved a second time; the constructor casts the base's
        /// CurrentModel back to IExhibitorModel.
        /// </summary>
        public CheckinOrganizationDetailPersenter(ICheckinOrganizationDetailView view) : base(view, ModelContainer.GetComponent<IExhibitorModel>())
        {
            this.CheckinOrganizationDetailView = view;
            ExhibitorModel = (IExhibitorModel)CurrentModel;
            AttendeeConditionModel = ModelContainer.GetComponent<IAttendeeConditionModel>();
            BadgeTemplateModel = ModelContainer.GetComponent<IBadgeTemplateModel>();
            DeliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
        }

        protected override void DoInitView(params string[] args)
        {
            // Each initialization starts with the badge flag off, whatever the previous data
            // showed.
            CheckinOrganizationDetailView.HasBadge = false;
        }

        public async Task<bool> CancelCheckinAsync()
        {
            // A null DataContext or CheckinPoint throws here, before any request is built.
            var organizationId = CheckinOrganizationDetailView.DataContext.Id;
            var checkinId = CheckinOrganizationDetailView.CheckinPoint.Id;
            var bventId = Settings.SelectedBventId;
            var cancelModel = new CancelOrganizationCheckinRquest
            {
                BventId = bventId,
                OrganizationId = organizationId,
                CheckinPointId = checkinId
            };

            // The model's result is returned unchanged, and exceptions are not caught here, unlike
            // in SaveModifyAsync.
            return await ExhibitorModel.CancelCheckinAsync(cancelModel);
        }
        public async Task<bool> SaveModifyAsync()
        {
            // The edit log is collected outside the try block, so a failure in GetEditResult
            // reaches the caller instead of being logged.
            var logList = CheckinOrganizationDetailView.GetEditResult(CheckinOrganizationDetailView.DataContext.Id);
            try
            {
                if (await ExhibitorModel.SaveModifyAsync(logList, false))
                {
                    // The exhibitor is reloaded by event id and exhibitor id, so the view shows
                    // the stored record rather than the locally edited copy.
                    CheckinOrganizationDetailView.DataContext = await ExhibitorModel.GetExhibitorByIdAsync(CheckinOrganizationDetailView.DataContext.BventId, CheckinOrganizationDetailView.DataContext.Id);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller cannot tell a failed save
                // from a save the model rejected.
                Infrastructure.Logger.Error<CheckinOrganizationDetailPersenter>(nameof(SaveModifyAsync), ex);
            }
            return false;
        }

        public async Task<System.Collections.Generic.List<CheckinRecord>> GetCheckinRecordByAttendeeId(string attendeeId, string direction, string checkinPointId)
        {
            // This passes the arguments straight to the delivery model and adds no logic of its
            // own.
            return await DeliveryModel.GetCheckinRecordByAttendeeIdAsync(attendeeId, direction, checkinPointId);
        }
    }
}
