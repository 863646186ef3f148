/*
 * Logs the current user out. It first leaves the selected bvent, then clears the local bvent
 * cache, then ends the server session for the client token. A failure to leave the bvent throws an
 * AppException and stops before anything is cleared. Local settings are cleared only when the
 * server logout succeeds, but the check-in device monitor goes offline either way.
 */
using System;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Presenters.Monitors;

namespace Velraren.OnsiteClient.Presenters
{
    public class LoginUserDetailPresenter : AbstractPresenterBase<LoginUser>
    {
        public LoginUserDetailPresenter(ILoginUserDetailView view) : base(view, ModelContainer.GetComponent<ILoginModel>())
        {
        }

        /// <summary>
        /// Shows the logged-in user held in the global settings; args are not used.
        /// </summary>
        protected override void DoInitView(params string[] args)
        {

            ((ILoginUserDetailView)CurrentView).DataContext = ClientRuntimes.Settings.CurrentLoginUser;

        }

        public async Task<bool> LogoutAsync()
        {
            var model = (ILoginModel)CurrentModel;
            // 退出当前的会议
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            var bventModel = ModelContainer.GetComponent<IBventModel>();
            if (!string.IsNullOrWhiteSpace(bventId))
            {
                ShowProgress(0, "正在退出会议...");
                // 退出原先的子会议或主会议
                var result = await bventModel.SwitchBventAsync(bventId, "");
                if (!result)
                {
                    throw new AppException("退出会议失败，请稍后重试...");
                }
            }

            // 清除本地的会议缓存
            await bventModel.ClearBventAsync();

            ShowProgress(0, "正在退出账号...");

            if (!string.IsNullOrWhiteSpace(ClientRuntimes.Settings.ClientToken)) {

                var result = await model.LogoutAsync(ClientRuntimes.Settings.ClientToken);
                if (result)
                {
                    ClientRuntimes.ClearCurrentSettings();
                }
                // This runs whether or not the server logout succeeded.
                await CheckinDeviceStatusMonitor.OfflineAsync();
                // 返回结果
                return result;

            }

            // Without a client token there is no server session to end, so success is reported and
            // the settings stay as they are.
            return true;
        }
    }
}
