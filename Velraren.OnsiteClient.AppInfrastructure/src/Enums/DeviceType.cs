namespace Velraren.OnsiteClient.AppInfrastructure.Enums
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceType
    {
        // Rfid阅读器
        RfidReader = 1,
        // 身份证阅读器
        IdCardReader = 2,
        // 单路Rfid立柱
        RfidChannel = 3,
        // 签到地毯
        CarpetReader = 4,
        // 二维码阅读器
        QrcodeReader = 5,
        // 吊顶Rfid
        CeilingRfidChannel = 6,
        //CM卷闸门
        RollerGate = 7,
        //CM翼闸
        WingGate = 8,
        // 闸机（通道读头），即翼闸：设备管理器与主程序同用一值
        Gate = WingGate,
        gate = Gate,
        IDCardReader = IdCardReader
    }
}
