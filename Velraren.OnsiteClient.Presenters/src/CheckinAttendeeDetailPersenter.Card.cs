/*
 * Card and certificate actions for the attendee in the check-in detail view: unbinding the RFID
 * code, cancelling certificate collection and creating a certificate record. Each method reads the
 * view's DataContext, calls a model, and on success may push a new certificate status code back to
 * the view. When there is no attendee, the first two methods return true without calling anything,
 * while certificate creation returns false.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.Certificate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public partial class CheckinAttendeeDetailPersenter
    {
        /// <summary>
        /// Unbinding is done as an edit rather than a dedicated call: it saves one modify log that
        /// sets the RfidCode field to an empty Value.
        /// </summary>
        public async Task<bool> ClearBindRfidCodeAsync()
        {
            var attendee = CheckinAttendeeDetailView.DataContext;
            if (attendee != null)
            {
                var logs = new System.Collections.Generic.List<AttendeeModifyLog>
              {
                  new AttendeeModifyLog
                  {
                      // The log is keyed by MainBventId, not BventId, the same event id that
                      // certificate creation uses.
                      OrganizationId = attendee.AttendeeOrganizationId,
                      BventId = attendee.MainBventId,
                      AttendeeId = attendee.AttendeeId,
                      FieldName = nameof(Attendee.RfidCode),
                      AttendeeRole = $"{attendee.AttendeeRole}",
                      DisplayName = "RFID",
                      FieldType = "Textbox",
                      Value = "",
                      Remark = "解绑RfidCode"
                  }
              };

                // The model's save result is returned as is; the view's attendee is not reloaded
                // here, unlike SaveModifyAsync in the other part of this class.
                return await AttendeeModel.SaveModifyAsync(logs);
            }

            return true;
        }

        public async Task<bool> CancelCollectCertificateAsync()
        {
            var attendee = this.CheckinAttendeeDetailView.DataContext;
            if (attendee != null)
            {
                // This call passes attendee.BventId, whereas the other two methods in this file
                // use MainBventId.
                var res = await this.AttendeeModel.CancelCollectCertificateAsync(attendee.BventId, attendee.AttendeeId);
                if (res)
                {
                    // Status "3" is written to the view only when the model reports success;
                    // PrintWorker_PrintSuccessed writes the same code after a successful print.
                    this.CheckinAttendeeDetailView.UpdateAttendeeCertificateStatus("3");
                }

                return res;
            }

            return true;
        }

        public async Task<bool> CreateCertificateRecordAsync()
        {
            bool res = false;
            var attendee = CheckinAttendeeDetailView.DataContext;
            var reciveInfo = CheckinAttendeeDetailView.ReciveInfo;
            // Both the attendee and the receiver info from the view are required; if either is
            // null, res stays false and no status update happens.
            if (attendee != null && reciveInfo != null)
            {
                var commands = new System.Collections.Generic.List<CertificateRecord>
                 {
                     new CertificateRecord
                     {
                         AttendeeId = attendee.AttendeeId,
                         AttendeeRole = attendee.AttendeeRole,
                         BventId = attendee.MainBventId,
                         CheckinCode = attendee.CheckinCode,
                         certificateId = attendee.CertificateId,
                         receiveName = reciveInfo.ReceiveName,
                         receiveMobile = reciveInfo.ReceiveMobile,
                         certificateNo = attendee.CertificateId,
                         isInstead = reciveInfo.IsInstead,
                     }
                };
                res = await this.ExhibitorModel.BatchCreateCertificateRecordAsync(commands);
            }
            if (res)
            {
                // Status "4" is set only after the batch create returns true.
                CheckinAttendeeDetailView.UpdateAttendeeCertificateStatus("4");
            }
            return res;
        }
    }
}
