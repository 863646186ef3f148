/*
 * Enumerates epidemic-prevention form states as static readonly BaseEnumeration instances with a
 * code and a display name. The states are: not required, not filled, pending review, approved, not
 * approved, and waiting for upload.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 疫情防控表单状态
    /// </summary>
    public class EpidemicPreventionStatus : BaseEnumeration
    {
        /// <summary>
        /// 无需填写
        /// </summary>
        public static readonly EpidemicPreventionStatus NotNeedFill = new EpidemicPreventionStatus("", "无需填写");
        /// <summary>
        /// 未填写
        /// </summary>
        public static readonly EpidemicPreventionStatus NotFill = new EpidemicPreventionStatus("NotFill", "未填写");
        /// <summary>
        /// 待审核
        /// </summary>
        public static readonly EpidemicPreventionStatus PendingApproval = new EpidemicPreventionStatus("PendingApproval", "待审核");
        /// <summary>
        /// 审核通过
        /// </summary>
        public static readonly EpidemicPreventionStatus Approved = new EpidemicPreventionStatus("Approved", "通过");
        /// <summary>
        /// 审核不通过
        /// </summary>
        public static readonly EpidemicPreventionStatus NotApproved = new EpidemicPreventionStatus("NotApproved", "不通过");
        /// <summary>
        /// 待上传
        /// </summary>
        public static readonly EpidemicPreventionStatus WaitUpload = new EpidemicPreventionStatus("WaitUpload", "待上传");
        /// <summary>
        /// Takes no resource key, unlike the BaseEnumerationV2 types nearby. It is also public, so
        /// instances beyond the six listed can be created.
        /// </summary>
        public EpidemicPreventionStatus(string code, string name) : base(code, name)
        {
        }
    }
}
