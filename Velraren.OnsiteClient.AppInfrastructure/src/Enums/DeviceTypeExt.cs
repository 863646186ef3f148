/*
 * Maps each DeviceType value to a Chinese display name for that kind of device; any value without
 * a case gets an empty string, so callers cannot count on a non-empty name.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.Enums
{
    public static class DeviceTypeExt
    {
        public static string GetTypeName(this DeviceType type)
        {
            switch (type)
            {
                case DeviceType.RfidReader:
                    return "RFID读卡器";
                case DeviceType.IdCardReader:
                    return "身份证读卡器";
                case DeviceType.RfidChannel:
                    return "通道设备";
                case DeviceType.CarpetReader:
                    return "地毯设备";
                case DeviceType.QrcodeReader:
                    return "二维码扫码器";
                case DeviceType.CeilingRfidChannel:
                    return "吸顶式通道设备";
                case DeviceType.RollerGate:
                    return "滚轴闸机";
                case DeviceType.WingGate:
                    return "翼门闸机";
                default:
                    return "";
            }

        }
    }
}
