/*
 * Turns the paging state of the attached CurrentView into button states, a page label and a jump
 * box, and passes the user's clicks back to that view as page moves. The page-size choices live in
 * SizeList, and the combo box items are added in the same order, so a combo index can be used
 * directly as a SizeList index. On Load the saved page size picks the combo entry. That selection
 * change sets the view's page size, returns to the first page and saves the new size to the
 * settings. RefreshPageMove must be called after the view changes pages, because the label, the
 * goto box and the button states are only redrawn there.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Views;

#endregion

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    ///     PagedListView使用的翻页控件
    /// </summary>
    public partial class UcPageMove : UserControl, IPageMovingControl
    {
        /// <summary>
        /// Its items are added to cbPageSize in the same order, so they must stay aligned with the
        /// combo box indexes.
        /// </summary>
        private readonly IList<int> SizeList;

        /// <summary>
        ///     控件构造函数
        /// </summary>
        public UcPageMove()
        {
            InitializeComponent();
            // Drops the string items the designer added, so that the combo box holds only the int
            // values from SizeList at matching indexes.
            this.cbPageSize.Items.Clear();
            SizeList = new[]
                       {
                           5, 10, 20, 50, 100, 200,
                           500, 1000
                       };
            foreach (int item in SizeList)
            {
                this.cbPageSize.Items.Add(item);
            }
        }

        /// <summary>
        ///     控件构造函数
        /// </summary>
        public UcPageMove(IList<int> sizeList)
        {
            InitializeComponent();
            this.cbPageSize.Items.Clear();
            // sizeList must not be null, because the foreach below would throw on it.
            SizeList = sizeList;
            foreach (int item in SizeList)
            {
                this.cbPageSize.Items.Add(item);
            }
        }

        /// <summary>
        /// 当前关联视图
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IPagedListOperationView CurrentView { get; set; }

        private void UcPageMove_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            // With no settings object this falls back to 20. A size not in SizeList, such as 30,
            // gives IndexOf -1, which is reset to index 0 (5 in the default list).
            int size = ClientRuntimes.Settings?.PageSize ?? 20;
            int selectedIndex = 0;
            if (size > 0)
            {
                selectedIndex = SizeList.IndexOf(size);
                if (selectedIndex < 0)
                {
                    selectedIndex = 0;
                }
            }
            // Setting the index raises SelectedIndexChanged, so the view's page size is set here
            // before the first refresh.
            this.cbPageSize.SelectedIndex = selectedIndex;
            RefreshPageMove();
        }

        /// <summary>
        ///     翻页控件属性初始化
        /// </summary>
        protected virtual void PageMoveControl()
        {
            // Unsubscribing before subscribing keeps each refresh from adding another Click
            // handler. The designer does not wire up these two buttons.
            btnPrev.Click -= lblToPrePage_Click;
            btnPrev.Click += lblToPrePage_Click;
            btnNext.Click -= lblToNextPage_Click;
            btnNext.Click += lblToNextPage_Click;

            string countInfo = CurrentView != null ? $"{CurrentView.PageCount}" : "0";

            this.btnPrev.Enabled = CurrentView != null && !CurrentView.IsFirstPage;
            this.btnFirst.Enabled = CurrentView != null && !CurrentView.IsFirstPage;
            this.btnNext.Enabled = CurrentView != null && !CurrentView.IsLastPage;
            this.btnLast.Enabled = CurrentView != null && !CurrentView.IsLastPage;

            this.lblPageIndex.Text = CurrentView != null
                                         ? $"{CurrentView.CurrentPageIndex}/{countInfo}"
                                         : $"{1}";
            // Centres the label in the 67px slot that starts at x 208. For example, a width of 31
            // gives x = 208 + 18 = 226, and a label wider than 67 moves left of 208.
            this.lblPageIndex.Location = new Point(208 + (67 - lblPageIndex.Width) / 2,
                                                   lblPageIndex.Location.Y);
            this.tbGoto.Text = (CurrentView != null ? CurrentView.CurrentPageIndex : 1).ToString();
            this.btnGotoPage.Text =
                AppInfrastructure.Resource.ResourceVisitor.GetString("System_PageMove_Btn_GotoPage", "确定");
            this.lblGotoPage.Text =
                AppInfrastructure.Resource.ResourceVisitor.GetString("System_PageMove_Tips_GotoPage", "转到");
            this.lblItemsPerPage.Text =
                AppInfrastructure.Resource.ResourceVisitor.GetString("System_PageMove_Tips_ItemsPerPage", "条/页");
        }

        /// <summary>
        ///     下一页
        /// </summary>
        private void lblToNextPage_Click(object sender, EventArgs e)
        {
            if (CurrentView != null)
                CurrentView.PageMoveToNext();
        }

        /// <summary>
        ///     上一页
        /// </summary>
        private void lblToPrePage_Click(object sender, EventArgs e)
        {
            if (CurrentView != null)
                CurrentView.PageMoveToPrev();
        }

        /// <summary>
        ///     刷新翻页控件
        /// </summary>
        public void RefreshPageMove()
        {
            // Nothing is redrawn while no view is attached, so the labels keep their designer
            // text.
            if (CurrentView != null) PageMoveControl();
        }

        /// <summary>
        ///     转到指定页
        /// </summary>
        private void btnGotoPage_Click(object sender, EventArgs e)
        {
            int index;
            if (CurrentView != null && TryGetGotoIndex(out index))
            {
                CurrentView.PageMoveTo(index);
            }
        }

        /// <summary>
        ///     首页
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            if (CurrentView != null)
                CurrentView.PageMoveTo(1);
        }

        /// <summary>
        ///     末页
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            if (CurrentView != null)
                CurrentView.PageMoveTo(CurrentView.PageCount);
        }

        private bool TryGetGotoIndex(out int index)
        {
            index = -1;
            if (CurrentView == null)
            {
                return false;
            }
            // Accepts only 1 to PageCount, so a PageCount of 0 rejects every entry. index can hold
            // a parsed value even when the result is false.
            if (string.IsNullOrEmpty(this.tbGoto.Text.Trim()) ||
                !int.TryParse(this.tbGoto.Text.Trim(), out index) ||
                index < 1 || index > CurrentView.PageCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  文本框键盘输入
        /// </summary>
        private void tbGoto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnGotoPage_Click(sender, e);
                e.Handled = true;
            }
            // Because && binds tighter than ||, any character above '9' is blocked, and below '0'
            // only backspace and '.' get through. Enter is handled above first.
            if (e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar < 48 || e.KeyChar > 57)
                e.Handled = true;
        }

        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentView != null && this.cbPageSize.SelectedIndex > -1)
            {
                // The combo index is mapped back through SizeList. This relies on both lists
                // having the same order.
                CurrentView.PageSize = SizeList[this.cbPageSize.SelectedIndex];
                // Goes back to the first page, because the current page number may not exist under
                // the new size.
                CurrentView.PageMoveToFirst();
                if (ClientRuntimes.Settings != null && ClientRuntimes.Settings.PageSize != CurrentView.PageSize)
                {
                    ClientRuntimes.Settings.PageSize = CurrentView.PageSize;
                    // Without a main form instance, the new size stays in memory and is not saved.
                    if (FrmMain.Instance != null)
                    {
                        FrmMain.Instance.SaveRuntimeSettings();
                    }
                }
            }
        }
    }
}
