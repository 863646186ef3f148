/*
 * Collects the string keys for event dispatch so that senders and receivers share one constant
 * rather than repeating literals. Each value is spelled exactly like its constant name, and no two
 * values are equal.
 */
namespace Velraren.OnsiteClient.Infrastructure.EventDispatch
{
    /// <summary>
    /// 调度key
    /// </summary>
    public static class DispatchKeys
    {
        /// <summary>
        /// Being const, the value is copied into each calling assembly when it compiles, so a
        /// change takes effect there only after those assemblies are rebuilt.
        /// </summary>
        public const string UserLogout = "UserLogout";

        public const string ProgressChanged = "ProgressChanged";

        public const string DataCountChanged = "DataCountChanged";

        public const string ChestCardDesignLayerImageDownloadSuccessed = "ChestCardDesignLayerImageDownloadSuccessed";

        public const string ChestCardCoverGenerateSuccessed = "ChestCardCoverGenerateSuccessed";

        public const string ExportCheckinPointStateChanged = "ExportCheckinPointStateChanged";

        public const string ExportExhibitorStateChanged = "ExportExhibitorStateChanged";

        public const string PrintAttendeeBadgeCompleted = "PrintAttendeeBadgeCompleted";

        public const string PrintAttendeeBadgeStarted = "PrintAttendeeBadgeStarted";

        public const string PrintTaskCompleted = "PrintTaskCompleted";

        public const string PrintTaskStarted = "PrintTaskStarted";

        public const string PrintTaskBatchCancelled = "PrintTaskBatchCancelled";

        public const string PrintJobSchedulerStateChanged = "PrintJobSchedulerStateChanged";

        public const string ExternalDeviceStatusChanged = "ExternalDeviceStatusChanged";

        public const string AttendeeDataChanged = "AttendeeDataChanged";

        public const string DiffAttendeeDataProgress = "DiffAttendeeDataProgress";

        public const string ActiveCheckinPointChanged = "ActiveCheckinPointChanged";

        /// <summary>
        /// The key text is ActiveBventChanged as written here; anything matching on the string must
        /// use this exact spelling.
        /// </summary>
        public const string ActiveBventChanged = "ActiveBventChanged";

        public const string DiffSyncDataChanged = "DiffSyncDataChanged";

        public const string DiffDataSyncCompleted = "DiffDataSyncCompleted";

        public const string BventAggDiffDataSyncCompleted = "BventAggDiffDataSyncCompleted";

        public const string DiffDataPullCompleted = "DiffDataPullCompleted";

        public const string ScreenCheckinSuccess = "ScreenCheckinSuccess";

        public const string ScreenPrintCertificate = "ScreenPrintCertificate";

        public const string QuickCreateAttendeeCompleted = "QuickCreateAttendeeCompleted";

        /// <summary>
        /// A new key must differ from every value above, because equal strings would be
        /// indistinguishable as keys.
        /// </summary>
        public const string CloseScreen = "CloseScreen";
    }
}
