/*
 * Defines a fixed set of certificate kinds as static readonly instances built on BaseEnumeration.
 * Each instance pairs a code string, which matches its field name, with a Chinese display name.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    /// <summary>
    /// 证件类型
    /// </summary>
    public class CertificateType:BaseEnumeration
    {
        /// <summary>
        /// The constructor is public, so callers can build instances beyond the four predefined
        /// ones. Code and name go straight to the base constructor.
        /// </summary>
        public CertificateType(string code, string name):base(code, name)
        { }

        /// <summary>
        /// 胸卡
        /// </summary>
        public static readonly CertificateType Badge = new CertificateType("Badge", "胸卡");

        /// <summary>
        /// 展商证件
        /// </summary>
        public static readonly CertificateType ExhibitorCertificate = new CertificateType("ExhibitorCertificate", "展商证件");

        /// <summary>
        /// 工作人员证件
        /// </summary>
        public static readonly CertificateType WorkingPersonnel = new CertificateType("WorkingPersonnel", "工作人员证件");

        /// <summary>
        /// RFID
        /// </summary>
        public static readonly CertificateType RFID = new CertificateType("RFID", "RFID");
    }
}
