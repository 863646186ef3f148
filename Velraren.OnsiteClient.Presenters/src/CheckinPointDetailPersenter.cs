/*
 * Presenter for a check-in point detail view. It archives or deletes the shown point within the
 * selected event and fetches a web auth code through the login model.
 */
using System;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System.Threading.Tasks;
using System.Collections.Generic;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.WebApiClient;
using WebApiClient;

using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 签到点详情
    /// </summary>
    public class CheckinPointDetailPersenter : AbstractPresenterBase<CheckinPoint>
    {
        public CheckinPointDetailPersenter(ICheckinPointDetailView view)
            : base(view, ModelContainer.GetComponent<ICheckinPointModel>())
        {
        }

        protected override void DoInitView(params string[] args)
        {
        }

        /// <summary>
        /// 归档
        /// </summary>
        public async Task<bool> ArchiveAsync()
        {
            // The view's single CheckinPointId is wrapped in a list for the batch call, scoped by
            // SelectedBventId in settings; the model's result is returned as is.
            var model = (ICheckinPointModel)CurrentModel;
            var view = (ICheckinPointDetailView)CurrentView;
            return await model.BatchArchiveAsync(ClientRuntimes.Settings.SelectedBventId, new List<string> { view.CheckinPointId });
        }

        /// <summary>
        /// 删除
        /// </summary>
        public async Task<bool> DeleteAsync()
        {
            // Same single-item batch pattern as ArchiveAsync, but deleting the point instead of
            // archiving it.
            var model = (ICheckinPointModel)CurrentModel;
            var view = (ICheckinPointDetailView)CurrentView;
            return await model.BatchDeleteAsync(ClientRuntimes.Settings.SelectedBventId, new List<string> { view.CheckinPointId });
        }

        public async Task<WebAuthCode> GetWebAuthCodeAsync()
        {
            // The login model is resolved on each call; ConfigureAwait(false) lets the return
            // resume off the caller's context.
            var model = ModelContainer.GetComponent<ILoginModel>();
            return await model.GetWebAuthCodeAsync().ConfigureAwait(false);
        }
    }
}
