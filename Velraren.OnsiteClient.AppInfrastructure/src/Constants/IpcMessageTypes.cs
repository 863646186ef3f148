/*
 * Holds the string names of message kinds sent over IPC, for external device state, data and
 * control, plus screen closing and check-in results. Each value is spelled the same as its
 * constant name.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.Constants
{
    /// <summary>
    /// All members are const, so their values are compiled into the calling code. Changing a string
    /// means rebuilding both the sender and the receiver so they still match.
    /// </summary>
    public static class IpcMessageTypes
    {
        /// <summary>设备状态变化</summary>
        public const string DeviceStateChanged = "DeviceStateChanged";
        /// <summary>接收到完整的外设输入数据</summary>
        public const string ReciveDeviceData = "ReciveDeviceData";
        /// <summary>启用/停用外设</summary>

        public const string EnableOrDisableDevice = "EnableOrDisableDevice";
        /// <summary>启动外设</summary>
        public const string StartDevice = "StartDevice";
        /// <summary>重连外设</summary>
        public const string TryConnectDevice = "TryConnectDevice";
        /// <summary>签到结果展示</summary>
        public const string DisplayCheckinResult = "DisplayCheckinResult";

        /// <summary>屏幕正在关闭</summary>
        public const string ScreenClosing = "ScreenClosing";
        /// <summary>请求屏幕配台关闭屏幕</summary>
        public const string RequestCloseScreen = "RequestCloseScreen";
        /// <summary>屏幕中签到成功</summary>
        public const string ScreenCheckinSuccess = "ScreenCheckinSuccess";
        /// <summary>屏幕中签到成功并打印证书</summary>
        public const string ScreenPrintCertificate = "ScreenPrintCertificate";
        /// <summary>关闭屏幕</summary>
        public const string CloseScreen = "CloseScreen";
    }
}
