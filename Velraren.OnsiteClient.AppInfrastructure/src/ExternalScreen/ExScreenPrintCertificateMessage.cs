/*
 * Body of a "ScreenPrintCertificate" message, passed on through PrintCertificateEventArgs.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class ExScreenPrintCertificateMessage
    {
        public string PrintTaskId { get; set; }
    }
}
