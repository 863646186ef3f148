/*
 * Account and password sent for check-in clerk login. The response identifies the clerk's user
 * code, event, check-in point, account and top organization.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    /// <summary>
    /// 客户端 签到员登录
    /// </summary>
    public class CheckinClerkLoginRequest
    {
        /// <summary>
        /// 账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }

    public class CheckinClerkLoginResponse
    {
        /// <summary>
        /// 签到员登录用户code
        /// </summary>
        public string UserCode { get; set; }

        public string BventId { get; set; }

        public string CheckinPointId { get; set; }

        public string AccountId { get; set; }

        public string TopOrgId { get; set; }
    }

}
