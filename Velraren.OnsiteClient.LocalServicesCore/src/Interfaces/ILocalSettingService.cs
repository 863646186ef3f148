using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    /// <summary>
    /// 设备配置
    /// </summary>
    public interface ILocalSettingService : IBaseService<LocalSetting>
    {
        /// <summary>
        /// 获取设备配置
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<LocalSetting> GetLocalSettingAsync(string bventId,string templateId);

        /// <summary>
        /// 更新活体人脸阈值
        /// </summary>
        /// <param name="settingId"></param>
        /// <param name="confidence"></param>
        /// <returns></returns>
        Task<bool> UpdateFaceIdentifyConfidence(string settingId,int confidence);
    }
}
