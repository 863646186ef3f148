/*
 * Carries who receives a certificate: the name, the mobile number with its area code and the
 * company, plus the IsInstead integer.
 */
using Velraren.OnsiteClient.Entity.Attributes;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.Entity.Aggregates.Certificate
{
    public class CertificateReciveInfo
    {
        public string ReceiveName { get; set; }
        public string MobileArearCodeValue { get; set; }
        public string ReceiveMobile { get; set; }
        public string ReceiveCompany { get; set; }
        public int IsInstead { get; set; }
    }
}
