/*
 * Provides test views for presenters. FakeView answers the calls every presenter makes of its view
 * and collects each message, warning and error into the one Warnings list. FakePagedView adds a
 * single-page list whose DataSource the presenter fills.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;

namespace OnsiteClient.Tests
{
    /// <summary>What the presenters call on any view; messages, warnings and errors are kept to be asserted.</summary>
    internal abstract class FakeView : IViewBase
    {
        public List<string> Warnings { get; } = new List<string>();
        public void ShowMessage(string message, string title = "提示") => Warnings.Add(message);
        public void ShowWarning(string warning, string title = "警告") => Warnings.Add(warning);
        public void ShowError(string error, string title = "错误") => Warnings.Add(error);
        /// <summary>
        /// Every question counts as confirmed, so presenters go on with the action they asked
        /// about.
        /// </summary>
        public DialogResult ShowQuestion(string question, string title = "提示", MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1) => DialogResult.OK;
        /// <summary>
        /// Rethrows, so an exception that a presenter hands to its view fails the test.
        /// </summary>
        public void HandleException(Exception ex) => throw ex;
        public void ShowWaiting() { }
        public bool HasWaitLayer() => false;
        public void ShowProgress(int progress, string useState = "", bool showInWaitingLayer = true) { }
        public void HideProgress() { }
        public void HideWaiting() { }
        /// <summary>
        /// Runs the action at once on the calling thread, so UI updates are done before the
        /// presenter call returns.
        /// </summary>
        public Action<Action> UiInvoke => a => a();
        public ToolTip DefaultToolTip => null;
        public string Title { get; set; }
        public bool Loaded => true;
    }

    /// <summary>A paged list as its presenter sees it: the presenter sets DataSource.</summary>
    internal abstract class FakePagedView : FakeView, IPagedListOperationView
    {
        public int CurrentPageIndex { get; set; }
        public int PageSize { get; set; } = 20;
        public long Total { get; set; }
        /// <summary>
        /// There is one page, both first and last, so paging never moves.
        /// </summary>
        public int PageCount => 1;
        public void PageMoveTo(int pageIndex) { }
        public void PageMoveToPrev() { }
        public void PageMoveToNext() { }
        public void PageMoveToFirst() { }
        public void PageMoveToLast() { }
        public bool IsFirstPage => true;
        public bool IsLastPage => true;
        public void RefreshCurrentPage() { }
        /// <summary>
        /// Never raised.
        /// </summary>
        public event EventHandler<PageMovingEventArgs> PageMoving;
        public bool IsSelectedAllPage { get; set; }
        public object DataSource { get; set; }
    }
}
