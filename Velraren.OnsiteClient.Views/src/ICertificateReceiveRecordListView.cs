/*
 * Paged list of certificate receive records with keyword text and a RenderView method.
 */
namespace Velraren.OnsiteClient.Views
{
    public  interface ICertificateReceiveRecordListView :IPagedListOperationView,IViewBase
    {
        string KeyWords { get; set; }
        /// <summary>
        /// 展示界面
        /// </summary>
        void RenderView();
    }
    
}
