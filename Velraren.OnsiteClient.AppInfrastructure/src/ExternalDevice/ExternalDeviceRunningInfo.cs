/*
 * Static, process-wide ID card reader info: a started flag, status text that starts as the "not
 * connected" string and is replaced when the reader's state changes, and the latest connection
 * attempt received.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Enums;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class ExternalDeviceRunningInfo
    {
        /// <summary>
        /// 身份证读卡器是否已经开启
        /// </summary>
        public static bool IdCardReaderIsStarted { get; set; } = false;

        /// <summary>
        /// 身份证读卡器状态
        /// </summary>
        public static string IdCardReaderStatus { get; set; } = "未连接";

        /// <summary>
        /// 最后一次连接的身份证阅读器
        /// </summary>
        public static TryConnectDeviceMessage LastConnectIdCardReaderMessage { get; set; }
    }
}
