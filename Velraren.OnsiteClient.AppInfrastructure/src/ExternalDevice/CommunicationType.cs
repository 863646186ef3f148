/*
 * How the client talks to an external device. Unkown is 0 and is therefore the default.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public enum CommunicationType
    {
        Unkown,
        /// <summary>网络</summary>
        Network,
        /// <summary>串口</summary>
        SerialPort,
        /// <summary>SDK驱动协议（如：杜威门禁）</summary>
        SdkDriver
    }
}
