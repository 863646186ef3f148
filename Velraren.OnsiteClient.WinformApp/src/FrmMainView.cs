/*
 * Main-window form that holds the current Bvent in DataContext and implements IMainContainerView.
 * SaveRuntimeSettings passes persistence to ClientRuntimes.SaveCurrentSettings. Every other view
 * method here has an empty virtual body, so it does nothing unless a derived form overrides it.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Views;
using System.Windows.Forms;
using Velraren.OnsiteClient.WinformApp.Properties;

namespace Velraren.OnsiteClient.WinformApp
{
    public class FrmMainView : FrmBase, IMainContainerView
    {
        /// <summary>
        /// Plain auto-property with no change notification, so setting it refreshes nothing shown
        /// here.
        /// </summary>
        public virtual Bvent DataContext
        {
            get; set;
        }
        public virtual void SaveRuntimeSettings()
        {
            // Writes whatever ClientRuntimes currently holds; this form keeps no settings of its
            // own.
            ClientRuntimes.SaveCurrentSettings();
        }

        /// <summary>
        /// 显示登录用户信息
        /// </summary>
        public virtual void ShowLoginUserInfo()
        {
       
        }
        public virtual void ShowMinState()
        {
            
        }
        public virtual void ShowMaxState()
        {
            
        }

        public virtual void CloseApp()
        {
            
        }
        public virtual void ShowSetting()
        {
            
        }
        public virtual void ShowView(IViewBase view)
        {
            
        }
        public virtual void ShowLoginView()
        {
            
        }
        public virtual void SetNavSubTitle(string subTitle)
        {
            
        }
        public virtual void SetRefreshBtnVisible(bool visible)
        {
           
        }
        public virtual void GoBack(bool disposeLast = true)
        {
           
        }

        public FrmMainView()
        {
        }
    }
}
