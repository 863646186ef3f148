/*
 * Presenter for the main attendee list, whose only behaviour here is bulk-creating certificate
 * records. The constructor resolves every model it holds from ModelContainer.
 * BatchCreateCertificateRecordAsync walks the attendee list in slices of 20. For each slice,
 * ProcessCreateCertificateRecordAsync turns the attendees that have a certificate id into
 * CertificateRecord objects and sends them to ExhibitorModel, stopping at the first slice that
 * fails.
 */
using Autofac;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class MainAttendeeListPersenter : AbstractPresenterBase<Attendee>
    {
        protected IMainAttendeeListView View { get; }

        protected IAttendeeModel AttendeeModel { get; }
        protected IBventModel BventModel { get; }
        protected ICheckinPointModel CheckinPointModel { get; }

        protected IDeliveryModel DeliveryModel { get; }
        protected IPrintTaskModel PrintTaskModel { get; }
        protected IBventFieldModel BventFieldModel { get; }

        protected IBadgeTemplateCenter BadgeTemplateCenter { get; }
        protected IExhibitorModel ExhibitorModel { get; }

        public MainAttendeeListPersenter(IViewBase view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            // The explicit cast throws InvalidCastException if the view handed to the base is not
            // an IMainAttendeeListView.
            View = (IMainAttendeeListView)this.CurrentView;
            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            BventModel = ModelContainer.GetComponent<IBventModel>();
            PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
            CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
            DeliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            BadgeTemplateCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
            ExhibitorModel = ModelContainer.GetComponent<IExhibitorModel>();
        }

        protected override void DoInitView(params string[] args)
        {
        }

        /// <summary>
        /// Returns false for a null or empty list. Returns true when every slice it sends succeeds,
        /// and also when every slice is skipped because no attendee has a certificate id.
        /// </summary>
        public async Task<bool> BatchCreateCertificateRecordAsync(List<Attendee> attendees)
        {
            if (attendees != null && attendees.Count > 0)
            {
                int batchSize = 20;
                for (int i = 0; i < attendees.Count; i += batchSize)
                {
                    // Worked example: 45 attendees give the ranges (0,20), (20,20) and (40,5);
                    // Math.Min keeps the last slice inside the list.
                    var batchAttendees = attendees.GetRange(i, Math.Min(batchSize, attendees.Count - i));
                    // Without this skip, a slice with no certificate ids would reach the processor
                    // and yield an empty record list, which returns false and would end the whole
                    // run.
                    if (batchAttendees.All(item => string.IsNullOrWhiteSpace(item.CertificateId)))
                    {
                        continue;
                    }
                    // Slices sent before a failure are not undone here, so a false result can
                    // follow partial creation.
                    if (!await ProcessCreateCertificateRecordAsync(batchAttendees))
                    {

                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private async Task<bool> ProcessCreateCertificateRecordAsync(List<Attendee> batchAttendees)
        {
            // Only attendees with a non-blank CertificateId become records. Receiver name and
            // mobile come from the view, so every record carries the same receiver, and
            // certificateNo repeats the certificate id.
            List<CertificateRecord> certificateRecords = batchAttendees.Where(item=> !string.IsNullOrWhiteSpace(item.CertificateId)).Select(item =>
            {
                var certificateRecord = new CertificateRecord
                {
                    AttendeeId = item.AttendeeId,
                    AttendeeRole= item.AttendeeRole,
                    BventId = item.MainBventId,
                    CheckinCode = item.CheckinCode,
                    certificateId = item.CertificateId,
                    receiveName = View.ReceiveName,
                    receiveMobile = View.ReceiveMobile,
                    certificateNo = item.CertificateId,
                    isInstead = 1
                };
                return certificateRecord;
            }).ToList();
            // False when no record was built or when the model reports failure.
            if (certificateRecords != null && certificateRecords.Any())
            {
                if (await ExhibitorModel.BatchCreateCertificateRecordAsync(certificateRecords))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
