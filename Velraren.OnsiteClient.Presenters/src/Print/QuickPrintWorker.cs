/*
 * Prints one attendee's badge immediately with a chosen template and records each real
 * (non-preview) print. The constructor builds a badge printer for the template, creates one
 * certificate number for this worker and subscribes to the printer's success event. Print sends a
 * one-item list to the printer. When the printer reports success, OnPrintSuccessed starts a
 * BackgroundWorker that saves a print record and raises the attendee's print count in parallel. It
 * then raises PrintSuccessed to this worker's subscribers without waiting for that save.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters.Print
{
    /// <summary>
    /// 快速打印Worker,用册子个人信息中打印
    /// </summary>
    public class QuickPrintWorker
    {
        private readonly IBadgePrinter _badgePrinter;
        private readonly IAttendeeModel _attendeeModel;
        private readonly IPrintModel _printModel;
        /// <summary>
        /// One value per worker: a GUID formatted as 32 hex digits without hyphens. Every print
        /// through the same worker reuses it, both in the printed item and in the record.
        /// </summary>
        private readonly string CertificateNo;

        public QuickPrintWorker(Attendee attendee, BadgeTemplate template, string operationType, CheckinPoint checkinPoint = null)
        {
            if (template == null)
            {
                throw new ArgumentNullException(nameof(template));
            }

            Attendee = attendee ?? throw new ArgumentNullException(nameof(attendee));
            CheckinPoint = checkinPoint;
            OperationType = operationType;
            CertificateNo =  Guid.NewGuid().ToString("N");
            _badgePrinter = BadgePrinterFactory.GetBadgePrinter(template, null);
            _badgePrinter.PrintSuccessed += BadgePrinter_PrintSuccessed;
            _attendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
            _printModel = ModelContainer.GetComponent<IPrintModel>();

        }

        public Attendee Attendee { get; private set; }

        public CheckinPoint CheckinPoint { get; private set; }
        public string OperationType { get; private set; }

        public void Print(bool showPreview = false)
        {
            // Set on every call, so a preview print followed by a plain one does not carry the
            // preview flag over.
            _badgePrinter.ShowPreview = showPreview;
            var printList = new System.Collections.Generic.List<PrintAttendee>
            {
                new PrintAttendee {
                    Attendee = this.Attendee,
                    CertificateNo=this.CertificateNo
               }
            };
            _badgePrinter.PrintToPrinter(printList, false, "");
        }

        public event EventHandler<PrintSucceedEventArgs> PrintSuccessed;

        protected virtual void BadgePrinter_PrintSuccessed(object sender, PrintSucceedEventArgs e)
        {
            //打印成功,再通知
            this.OnPrintSuccessed(e);
        }

        protected virtual void OnPrintSuccessed(PrintSucceedEventArgs e)
        {
            // Preview prints still raise PrintSuccessed, but they skip the record and the count
            // update.
            if (e.PrintAction != System.Drawing.Printing.PrintAction.PrintToPreview)
            {
                BackgroundWorker btaskHandler = new BackgroundWorker();
                btaskHandler.DoWork += (o, args) =>
                {
                    // Both tasks start together, and Task.WaitAll blocks this background thread
                    // until both finish. A failure in either arrives as an AggregateException in
                    // args.Error and is logged.
                    var r = RecordAsync(_badgePrinter.Design, this.Attendee);
                    string clerkName = "";
                    if (ClientRuntimes.IsClerk())
                    {
                        // A clerk name gets a trailing hyphen only when it is non-blank, e.g. "A"
                        // becomes "A-". Without a clerk the name stays empty.
                        clerkName = ClientRuntimes.Settings.CurrentClerkUser.Name ?? "";
                        if (!clerkName.IsNullOrWhiteSpace())
                        {
                            clerkName += "-";
                        }
                    }
                    // The new count is the local PrintCount plus one with null read as 0, e.g.
                    // null gives 1 and 3 gives 4; the local Attendee object is not updated here.
                    Task<bool> s = this._attendeeModel.SaveAttendeePrintCountAsync(this.Attendee.MainBventId, this.Attendee.AttendeeId, clerkName, (this.Attendee.PrintCount ?? 0) + 1);

                    Task.WaitAll(r, s);
                };
                btaskHandler.RunWorkerCompleted += (o, args) =>
                {
                    if (args.Error != null)
                    {
                        Velraren.OnsiteClient.Infrastructure.Logger.Error(args.Error);
                    }
                };
                btaskHandler.RunWorkerAsync();
            }
            //触发事件
            this.PrintSuccessed?.Invoke(this, e);
        }
        /// <summary>
        /// The account is the clerk's name with an empty id when a clerk with a non-blank name is
        /// logged in. Otherwise it is the login user's name and account id, and if there is no
        /// login user both stay empty.
        /// </summary>
        private async Task RecordAsync(BadgeTemplate template, Attendee attendee)
        {
            DateTime activeTime = DateTime.Now;
            string accountName = "";
            string accountId = "";
            if (ClientRuntimes.IsClerk())
            {
                if (ClientRuntimes.Settings.CurrentClerkUser != null)
                {
                    accountName = ClientRuntimes.Settings.CurrentClerkUser.Name;
                    accountId = "";
                    
                }
            }
            if (string.IsNullOrWhiteSpace(accountName) && ClientRuntimes.Settings != null &&
                ClientRuntimes.Settings.CurrentLoginUser != null)
            {
                accountName = ClientRuntimes.Settings.CurrentLoginUser.UserName;
                accountId = ClientRuntimes.Settings.CurrentLoginUser.AccountId;
            }

            bool hasCode = template.HasCode();

            // One timestamp fills the created, preparation and active times. Role 0x0100 maps to
            // exhibitor certificate, 0x0020 to working personnel and any other role to badge. The
            // print task fields stay empty because this print belongs to no task. CanActive uses
            // the non-short-circuit & on two bools, so it is true only when the template is a
            // personal-code template and also has a code.
            var info = new PrintRecordDetail
            {
                NeedUpload = true,
                BventId = attendee.MainBventId,
                CreatedDate = activeTime,
                AttendeeId = attendee.AttendeeId,
                AttendeeTypeId = attendee.AttendeeTypeId,
                AttendeeOrganizationTypeId = attendee.AttendeeOrganizationTypeId,
                CertificateId = attendee.CertificateId,
                CertificateNo = this.CertificateNo,
                CheckinCode = attendee.CheckinCode,
                CertificateType = (attendee.AttendeeRole == 0x0100 ? (CertificateType.ExhibitorCertificate.Code) : (attendee.AttendeeRole == 0x0020 ? CertificateType.WorkingPersonnel.Code : CertificateType.Badge.Code)), //证件类型
                PreparationTime = activeTime,
                CertificatePreparationMethod = this.OperationType,
                PreparationAccount = accountId,
                PreparationName = accountName,
                CheckinPointId = this.CheckinPoint?.Id,
                TemplateId = template.Id,
                PrintTaskId = "",
                PrintTaskName = "",
                PrintTaskDetailId = "",
                DeviceId = WorkStationInfo.Current?.MacAddress,
                DeviceName = WorkStationInfo.Current?.ComputerName,
                ActiveTime = activeTime,
                ActiveStatus = true,
                HasCode= hasCode,
                CanActive= template.IsPersonCode& hasCode
            };
            await this._printModel.SavePrintRecordAsync(info);
        }
    }

}
