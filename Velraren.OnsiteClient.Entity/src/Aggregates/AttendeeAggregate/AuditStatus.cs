/*
 * Enumerates the five audit states as static readonly BaseEnumerationV2 instances: not yet
 * reviewed, approved, queued for review, returned for edits, and denied. Each instance carries a
 * code matching its field name, a Chinese display name and a resource key.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
   public class AuditStatus : BaseEnumerationV2
    {
       /// <summary>
       /// 没有进行过审核
       /// </summary>
        public static readonly AuditStatus UnApproved = new AuditStatus("UnApproved","未审核","System_Enum_AuditStatus_UnApproved");
       /// <summary>
       /// 审核通过
       /// </summary>
        public static readonly AuditStatus Approved = new AuditStatus("Approved","审核通过", "System_Enum_AuditStatus_Approved");
        /// <summary>
        /// 进入排队系列，等待审核
        /// </summary>
        public static readonly AuditStatus PendingApproval = new AuditStatus("PendingApproval","待审核", "System_Enum_AuditStatus_PendingApproval");
        /// <summary>
        /// 需要修改信息，等待修改后再重新提交
        /// </summary>
        public static readonly AuditStatus NeedEditInfo = new AuditStatus("NeedEditInfo","需修改信息", "System_Enum_AuditStatus_NeedEditInfo");

        /// <summary>
        /// 审核拒绝
        /// </summary>
        public static readonly AuditStatus Denied = new AuditStatus("Denied","审核拒绝", "System_Enum_AuditStatus_Denied");



        /// <summary>
        /// The constructor is public, so instances beyond the five listed can be created; nothing
        /// here limits the set.
        /// </summary>
        public AuditStatus(string code, string name, string resourceKey) : base(code, name, resourceKey)
        {
        }
    }
}
