/*
 * Enumerates three audit states, approved, pending and denied, as BaseEnumerationV2 instances.
 * Unlike AuditStatus, there is no unreviewed or needs-edit state, and pending displays as "审核中"
 * rather than "待审核".
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
   public class BgAuditStatus : BaseEnumerationV2
    {
      
       /// <summary>
       /// 审核通过
       /// </summary>
        public static readonly BgAuditStatus Approved = new BgAuditStatus("Approved", "审核通过","System_Enum_BgAuditStatus_Approved");
        /// <summary>
        /// 进入排队系列，等待审核
        /// </summary>
        public static readonly BgAuditStatus PendingApproval = new BgAuditStatus("PendingApproval", "审核中","System_Enum_BgAuditStatus_PendingApproval");
        /// <summary>
        /// 审核拒绝
        /// </summary>
        public static readonly BgAuditStatus Denied = new BgAuditStatus("Denied", "审核拒绝","System_Enum_BgAuditStatus_Denied");



        public BgAuditStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
