using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    /// <summary>
    /// 门禁器
    /// </summary>
    public interface IDoorDevice : IExternalDevice
    {
        /// <summary>
        /// 开内门
        /// </summary>
        /// <returns>成功发送的命令数量</returns>
        int OpenInDoor(string uuid = "");
        /// <summary>
        /// 开外门
        /// </summary>
        /// <returns>成功发送的命令数量</returns>
        int OpenOutDoor(string uuid = "");
    }
}
