/*
 * Carries one attendee's pass details for the attendee service save request: full name, mobile,
 * email, company and position, identity document type and number, country, province and a remark,
 * all as plain strings.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor
{
    /// <summary>
    /// 保存与会人服务的通行证信息
    /// </summary>
    public class AttendeePer
    {
        public string fullName { get; set; }
        public string mobile { get; set; }
        public string email { get; set; }
        public string company { get; set; }
        public string position { get; set; }
        public string idType { get; set; }
        public string idNumber { get; set; }
        public string country { get; set; }
        public string province { get; set; }
        public string remark { get; set; }
    }
}
