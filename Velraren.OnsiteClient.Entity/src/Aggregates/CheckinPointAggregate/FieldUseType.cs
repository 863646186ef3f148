/*
 * Names where a field is shown: in search and details, the check-in success display, a check-in
 * certificate or a person certificate.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate
{
    /*
        SortNo,
        Use
        1查询及详情
        2签到弹窗
        3回执
        4证书*/
    public static class FieldUseType
    {
        public const string Search = "Search";
        public const string CheckinSuccessDisplay = "CheckinSuccessDisplay";
        public const string CheckinCertificate = "CheckinCertificate";
        public const string PersonCertificate = "PersonCertificate";
    }
}
