/*
 * Lists the string codes a check-in match gives back: Success, or one reason it was refused, such
 * as a repeat, a wrong or expired ticket, a missing or expired code, a full quota, an unpaid,
 * pending, denied or cancelled order, missing registration, several matching records or a failed
 * face check.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public static class MatchStatus
    {
        /// <summary>
        /// Codes are compared as plain strings, so case and spelling must match exactly.
        /// </summary>
        public const string Success = "Success";//成功
        public const string ErrorCheckinCode = "ErrorCheckinCode";//此门禁不可签到
        public const string Repeat = "Repeat";//重复
        public const string NotAllow = "NotAllow";//不允许
        public const string EticketError = "EticketError";//电子门票有误
        public const string VercodeInvalidated = "VercodeInvalidated";//验证码已失效
        public const string NotFoundVercode = "NotFoundVercode";//验证码不存在
        public const string EticketTimeOut = "EticketTimeOut";//电子门票已过期
        public const string EpidemicPreventionFailed = "EpidemicPreventionFailed";//防疫审查未通过
        public const string NotFound = "NotFound";//无法签到,请核查您的门票/验证码/信息
        public const string ExceededTimes = "ExceededTimes";//超过进入次数
        public const string CheckInLimit = "CheckInLimit";//签到名额已满
        public const string CheckOutLimit = "CheckOutLimit";//离开名额已满
        public const string OrderUnpaid = "OrderUnpaid";//订单未付款
        public const string PendingApproval = "PendingApproval";//审核中
        public const string Denied = "Denied";//审核被拒绝
        public const string Cancelled = "Cancelled";//订单取消
        public const string NeedEditInfo = "NeedEditInfo";//需完善信息后签到
        public const string Unregistered = "Unregistered";//未完成注册
        public const string FoundMultiple = "FoundMultiple";//"发现多条数据"
        public const string ContinuousFailed = "ContinuousFailed";//连续失败
        public const string InvalidInput = "InvalidInput";//无效的输入
        public const string OrgNotCheckin = "OrgNotCheckin";//"无法执行签到";
        public const string OrgNotRegistered = "OrgNotRegistered";//"待确认订单";
        /// <summary>
        /// The value keeps the spelling FaceIndentityError, and any comparison must use that exact
        /// text.
        /// </summary>
        public const string FaceIndentityError = "FaceIndentityError";//:"校验失败";
    }
}
