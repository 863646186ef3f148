using System;
using Velraren.OnsiteClient.Views.EventArgs;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     分页列表操作视图
    /// </summary>
    public interface IPagedListOperationView : IViewBase
    {
        /// <summary>
        /// 当前页索引
        /// </summary>
        int CurrentPageIndex { set; get; }
        /// <summary>
        /// 页大小
        /// </summary>
        int PageSize { set; get; }
        /// <summary>
        /// 总数
        /// </summary>
        long Total { set; get; }
        /// <summary>
        /// 总页数
        /// </summary>
        int PageCount { get; }
        /// <summary>
        /// 移动到指定页
        /// </summary>
        /// <param name="pageIndex">页索引</param>
        void PageMoveTo(int pageIndex);
        /// <summary>
        /// 移动到上一页
        /// </summary>
        void PageMoveToPrev();
        /// <summary>
        /// 移动到下一页
        /// </summary>
        void PageMoveToNext();
        /// <summary>
        /// 移动到第一页
        /// </summary>
        void PageMoveToFirst();
        /// <summary>
        /// 移动到最后一页
        /// </summary>
        void PageMoveToLast();

        bool IsFirstPage { get; }
        bool IsLastPage { get; }
        
        /// <summary>
        /// 刷新页
        /// </summary>
        void RefreshCurrentPage();
        event EventHandler<PageMovingEventArgs> PageMoving;
        /// <summary>
        /// 显示当前页数据之外还有更多数据，但这些更多数据是否被选中
        /// </summary>
        bool IsSelectedAllPage { set; get; }
        object DataSource { set; get; }
    }

   
}
