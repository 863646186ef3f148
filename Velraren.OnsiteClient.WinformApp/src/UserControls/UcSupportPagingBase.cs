/*
 * Base for list controls that page their data: it holds the page index and size and derives the
 * page count from Total. Every navigation call goes through PageMoveTo, which checks the index
 * against PageCount, updates CurrentPageIndex and then raises PageMoving with the old and new
 * index. Assigning a non-null DataSource runs DoBindData, which refreshes the optional PageControl
 * and then calls the PageMoveControl hook.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.ComponentModel;




namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// 分页数据列表绑定用户控件基类
    /// </summary>
    public class UcSupportPagingBase : BaseControls.UcBase, IPagedListOperationView
    {
        private object _entites;




        #region IPagedListOperationView



        [Browsable(false)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPageMovingControl PageControl { get; set; }

        [Browsable(false)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsSelectedAllPage { get; set; }

        [Browsable(false)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual long Total { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public virtual int PageCount
        {
            get
            {
                // This is a ceiling division that never returns less than 1. For example, Total 45
                // and PageSize 20 give 2 full pages plus a remainder page, so 3; Total 0 gives 0,
                // which is reported as 1.
                int pageSize = PageSize <= 0 ? 10 : PageSize;
                var pagecount = (int)(Total / pageSize + (Total % pageSize > 0 ? 1 : 0));
                return pagecount == 0 ? 1 : pagecount;
            }
        }


        /// <summary>
        /// An out-of-range index is dropped without raising an event; the index is set first, so
        /// PageMoving handlers read the new CurrentPageIndex.
        /// </summary>
        public virtual void PageMoveTo(int pageIndex)
        {
            if (IsValidPageIndex(pageIndex))
            {
                var prevPageIndex = CurrentPageIndex;
                CurrentPageIndex = pageIndex;

                OnPageMoving(new PageMovingEventArgs(prevPageIndex, CurrentPageIndex));
            }
        }



        protected virtual void OnPageMoving(PageMovingEventArgs args)
        {
            PageMoving?.Invoke(this, args);
        }

        protected bool IsValidPageIndex(int pageIndex)
        {
            return pageIndex >= 1 && pageIndex <= PageCount;
        }

        /// <summary>
        /// On page 1 this asks for page 0, which PageMoveTo rejects, so nothing happens;
        /// PageMoveToNext behaves the same way on the last page.
        /// </summary>
        public virtual void PageMoveToPrev()
        {
            PageMoveTo(CurrentPageIndex - 1);
        }

        public virtual void PageMoveToNext()
        {
            PageMoveTo(CurrentPageIndex + 1);
        }

        public void PageMoveToFirst()
        {
            PageMoveTo(1);
        }

        public void PageMoveToLast()
        {
            PageMoveTo(PageCount);
        }

        /// <summary>
        /// Raises PageMoving with equal old and new index, but only while CurrentPageIndex is still
        /// within PageCount.
        /// </summary>
        public virtual void RefreshCurrentPage()
        {
            PageMoveTo(CurrentPageIndex);
        }

        public virtual bool IsFirstPage => CurrentPageIndex == 1;

        /// <summary>
        /// When Total is 0, PageCount is 1, so page 1 counts as both first and last.
        /// </summary>
        public virtual bool IsLastPage => CurrentPageIndex == PageCount;

        [Browsable(false)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get => _entites;
            // A null value is stored but starts no binding.
            set
            {
                _entites = value;

                if (_entites != null)
                {
                    this.SafeRunMethod(() => { DoBindData(_entites); });
                }
            }
        }


        /// <summary>
        /// The entites argument is not read here.
        /// </summary>
        protected virtual void DoBindData(object entites)
        {
            if (PageControl != null)
            {
                PageControl.RefreshPageMove();
            }

            PageMoveControl();
        }


        public event EventHandler<PageMovingEventArgs> PageMoving;



        protected virtual void PageMoveControl() { }


        [Browsable(false)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CurrentPageIndex { get; set; } = 1;

        /// <summary>
        /// The fallback of 10 in PageCount applies only when this is set to zero or less.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PageSize { get; set; } = 20;
        #endregion
    }


}
