/*
 * Runs data synchronization for the event that was selected when the presenter was built, and
 * reports how much data is still unsynchronized. The Execute methods hand that event id to
 * IBventModel and return its success flag. The count methods ask the delivery, check-in point,
 * screen template and badge template models, all resolved from ModelContainer in the constructor.
 * None of the methods change presenter state; their only shared state is the stored event id.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Model.Interfaces;
using System.Threading.Tasks;
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity;
using System;
using Velraren.OnsiteClient.AppInfrastructure;
using System.Linq.Expressions;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 数据同步的行为器
    /// </summary>
    public class DataSyncPersenter : AbstractPresenterBase<Bvent>
    {
        private readonly IDeliveryModel _deliveryModel;
        private readonly ICheckinPointModel _checkinPointModel;
        private readonly IExtScreenTemplateModel _extScreenTemplateModel;
        private readonly IBadgeTemplateModel _badgeTemplateModel;
        /// <summary>
        /// Captured once in the constructor, so if the selected event changes later, the sync and
        /// diff methods keep using the old id.
        /// </summary>
        private readonly string bventId;
        /// <summary>
        /// 会议数据操作
        /// </summary>
        protected IBventModel BventModel { get; private set; }

        //构造方法
        public DataSyncPersenter(IDataSyncView view)
            : base(view, ModelContainer.GetComponent<IBventModel>())
        {
            this.BventModel = (IBventModel)this.CurrentModel;
            _deliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
            _checkinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
            _extScreenTemplateModel = ModelContainer.GetComponent<IExtScreenTemplateModel>();
            _badgeTemplateModel = ModelContainer.GetComponent<IBadgeTemplateModel>();
            // Reading the setting here means ClientRuntimes.Settings must be non-null at
            // construction, or this line throws NullReferenceException.
            bventId = ClientRuntimes.Settings.SelectedBventId;
        }
        protected override void DoInitView(params string[] args)
        {
        }

        /// <summary>
        /// 全量更新与会者缓存
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ExecuteAttendeeDataSyncAsync()
        {
            // The model's bool is passed through unchanged, and no exceptions are caught here, so
            // failures surface to the caller.
            return await this.BventModel.ExecuteAttendeeDataSyncAsync(bventId);
        }

        /// <summary>
        /// 手动上传签到记录
        /// </summary>
        public async Task<bool> ExecuteCheckinRecordDataSyncAsync()
        {
            return await this.BventModel.ExecuteCheckinRecordDataSyncAsync(bventId);
        }
        /// <summary>
        /// 增量更新签到点
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ExecutehCheckinPointDataSyncAsync()
        {
            return await this.BventModel.ExecutehCheckinPointDataSyncAsync(bventId);
        }
        /// <summary>
        /// 增量更新扩展屏
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ExecutehScreenDataSyncAsync()
        {
            return await this.BventModel.ExecutehScreenDataSyncAsync(bventId);
        }
        /// <summary>
        /// 增量更新登记表
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ExecutehBadgeSyncAsync()
        {
            return await this.BventModel.ExecutehBadgeSyncAsync(bventId);
        }
        /// <summary>
        /// 读取同步状态
        /// </summary>
        /// <returns></returns>
        public async Task<List<DataTransferStatus>> GetDataTransferStatusAsync()
        {
            return await this.BventModel.GetDataTransferStatusAsync(bventId);
        }

        /// <summary>
        /// 读取待上传的签到记录数量
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetNeedUploadCheckinRecordCountAsync()
        {
            // Unlike the other methods, this one checks the live settings. With no settings or a
            // blank selected event it returns 0 without asking the delivery model, and the model
            // call takes no event id.
            if (ClientRuntimes.Settings == null || string.IsNullOrWhiteSpace(ClientRuntimes.Settings.SelectedBventId))
            {
                return 0;
            }
            return await _deliveryModel.GetNeedUploadCheckinRecordCountAsync();
        }
        /// <summary>
        /// 读取签到点未同步的数量
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetDiffCheckinPointCountAsync(DateTime? lastUpdateTime)
        {
            // ConfigureAwait(false) lets the rest of this method resume off the caller's
            // synchronization context; it only returns the count, so the caller's own await is
            // unaffected. A null lastUpdateTime is passed on as is.
            return await _checkinPointModel.GetDiffCheckinPointCountAsync(bventId, lastUpdateTime).ConfigureAwait(false);
        }

        /// <summary>
        /// 读取扩展屏未同步的数量
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetDiffExternalScreenCountAsync(DateTime? lastUpdateTime)
        {
            // Same pattern as the check-in point count, against the external screen template
            // model.
            return await _extScreenTemplateModel.GetDiffExternalScreenCountAsync(bventId, lastUpdateTime).ConfigureAwait(false);
        }

        /// <summary>
        /// 读取登记表未同步的数量
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetDiffBadgeCountAsync(DateTime? lastUpdateTime)
        {
            // Same pattern again, against the badge template model.
            return await _badgeTemplateModel.GetDiffBadgeCountAsync(bventId, lastUpdateTime).ConfigureAwait(false);
        }

    }
}
