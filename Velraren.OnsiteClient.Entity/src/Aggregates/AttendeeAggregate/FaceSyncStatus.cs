/*
 * Enumerates face-sync states whose codes are "Success", "None" and "Fail". These differ from the
 * field names, so code comparisons use these strings, not the names.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
  public  class FaceSyncStatus : BaseEnumerationV2
    {
        public static readonly FaceSyncStatus SynchronizatedSuccess = new FaceSyncStatus("Success", "同步成功", "System_Enum_FaceSyncStatus_Success");
        public static readonly FaceSyncStatus UnSynchronization = new FaceSyncStatus("None", "未同步", "System_Enum_FaceSyncStatus_UnSync");


        public static readonly FaceSyncStatus SynchronizatedFailed = new FaceSyncStatus("Fail", "同步失败", "System_Enum_FaceSyncStatus_Failed");
        public FaceSyncStatus(string code, string name, string resouceKey) : base(code, name, resouceKey)
        {
        }
    }
}
