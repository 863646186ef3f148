/*
 * Plain data holder for one card-read record, pairing the read RecordData with the reporting
 * device's type, type name and name, and with whether sign-in succeeded.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.Enums;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    /// <summary>
    /// 读卡器接收到的数据Json
    /// </summary>
    public class RecivedDataLog
    {
        public RecordData Data { get; set; }
        public DeviceType DeviceType { get; set; }
        public string DeviceTypeName { get; set; }
        public string DeviceName { get; set; }
        public bool IsSignInSuccessed { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RecivedDataLog()
        {
        }

    }
}
