/*
 * Certificate receiving on the main attendee list: receiver name, mobile and company, plus two
 * prompts that return bool.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface IMainAttendeeListView:IViewBase
    {
        string ReceiveName { get; set; }
        string ReceiveMobile { get; set; }
        string ReceiveCompany { get; set; }

        /// <summary>
        /// Takes two long counts, a total count and the count of attendees that have certificates.
        /// </summary>
        bool ShowCannotReceiveCertificateWarning(long  count, long hasCertificateAttendeeCount);
        /// <summary>
        /// 设置领证人信息
        /// </summary>
        bool SetCertificatRecieveInfo();
    }

}
