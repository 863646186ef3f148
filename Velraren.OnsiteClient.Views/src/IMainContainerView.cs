/*
 * Main window over a Bvent entity. It swaps child views in with ShowView and steps back with
 * GoBack. It also manages the window state, the navigation subtitle, the refresh button, settings,
 * login and app shutdown.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    
    public interface IMainContainerView : ISingleEntityOperationView<Bvent>, IViewBase
    {
        void ShowView(IViewBase view);
        void SaveRuntimeSettings();
        void ShowMinState();
        void ShowMaxState();
        void ShowLoginUserInfo();
        void SetNavSubTitle(string subTitle);
        void SetRefreshBtnVisible(bool visible);
        void ShowSetting();
        void ShowLoginView();


        /// <summary>
        /// 回退一步
        /// </summary>
        void GoBack(bool disposeLast= true);

        /// <summary>
        /// 关闭程序
        /// </summary>
        void CloseApp();
    }
}
