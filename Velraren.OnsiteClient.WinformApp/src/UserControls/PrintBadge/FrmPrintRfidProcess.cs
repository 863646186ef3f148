/*
 * Shows a small dialog that prints one attendee's badge, using the hand-preparation method code,
 * and reports the outcome through DialogResult. The constructor fills the name and RFID labels and
 * wires a QuickPrintWorker. Printing starts only once the form is shown. The worker's success
 * event sets OK, while a thrown error or the cancel button sets Cancel.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Presenters.Print;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// RFID 预制证件: 打印参会人的胸卡, 打印成功后以 OK 关闭
    /// </summary>
    public partial class FrmPrintRfidProcess : FrmBase
    {
        private readonly QuickPrintWorker _printWorker;

        public FrmPrintRfidProcess(Attendee attendee, BadgeTemplate badgeTemplate, string rfidCode)
        {
            InitializeComponent();
            this.lblAttendee.Text = attendee.FullName;
            this.lblRfidCode.Text = "RFID：" + rfidCode;
            _printWorker = new QuickPrintWorker(attendee, badgeTemplate, CertificatePreparationMethod.Hand.Code);
            _printWorker.PrintSuccessed += PrintWorker_PrintSuccessed;
        }

        /// <summary>
        /// Printing starts here rather than in the constructor, so the labels are already on screen
        /// when the worker begins.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                _printWorker.Print();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                // Setting DialogResult on a modal form closes it, so a failed print ends the
                // dialog right after the error message.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void PrintWorker_PrintSuccessed(object sender, PrintSucceedEventArgs e)
        {
            // Setting OK closes the modal dialog and tells the caller that the badge printed.
            this.SafeRunMethod(() => this.DialogResult = DialogResult.OK);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
