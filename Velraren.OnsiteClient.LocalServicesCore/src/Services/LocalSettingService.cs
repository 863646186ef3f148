/*
 * Service for local settings. It looks a setting up by bvent and template, and it updates the face
 * identify confidence of a stored setting.
 */
using System.Threading.Tasks;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    public class LocalSettingService : AbstractBaseService<LocalSetting>, ILocalSettingService
    {

        private ILocalSettingRepository _repository;
        public LocalSettingService(ILocalSettingRepository repository) : base(repository)
        {
            _repository = repository;
        }

        public async Task<LocalSetting> GetLocalSettingAsync(string bventId, string templateId)
        {
            return await _repository.GetLocalSettingAsync(bventId, templateId);

        }


        /// <summary>
        /// Loads the full record through GetDetailAsync, sets the confidence and saves it. When no
        /// record exists for settingId it returns false without writing; otherwise it returns the
        /// result of UpdateAsync. No range check is applied to confidence.
        /// </summary>
        public async Task<bool> UpdateFaceIdentifyConfidence(string settingId, int confidence)
        {
            var model = await GetDetailAsync(settingId);
            if (model != null)
            {
                model.FaceIdentifyConfidence = confidence;
                return await this._repository.UpdateAsync(model);

            }
            return false;

        }
    }
}
