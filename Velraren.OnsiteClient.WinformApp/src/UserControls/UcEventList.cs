/*
 * The event list that FrmMain fills its window with while no event is chosen. On load it pulls the
 * organisation's events from the cloud through BventPresenter.RefreshAsync and shows the first page
 * (type, keyword and "newest" filters go to the presenter through IBventListView). Entering an event
 * (double click or the enter button) switches into it through SwitchInBventAsync, which downloads
 * its data and stores it as the selected event, and then raises SelectBventCompleted.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// 会议列表（选择会议）
    /// </summary>
    public class UcEventList : UcSupportPagingBase, IBventListView
    {
        /// <summary>
        /// Created once in the constructor, after the type list is filled, and used for the initial
        /// load and for entering an event.
        /// </summary>
        private readonly BventPresenter _presenter;

        /// <summary>
        /// 进入所选会议完成
        /// </summary>
        public event EventHandler SelectBventCompleted;

        public bool IsNewest
        {
            get => this.chkNewest.Checked;
            set => this.chkNewest.Checked = value;
        }

        public string KeyWords
        {
            // Trimmed on read, so whitespace-only input reads as empty; the setter stores the
            // value untrimmed.
            get => this.txtKeyWords.Text.Trim();
            set => this.txtKeyWords.Text = value;
        }

        /// <summary>
        /// Falls back to the code of BventType.All when nothing is selected or the item is not a
        /// BventType.
        /// </summary>
        public string BventType => (this.cmbBventType.SelectedItem as BventType)?.Code ?? Entity.Aggregates.BventAggregate.BventType.All.Code;

        public UcEventList()
        {
            InitializeComponent();
            // Item order fixes the indexes: index 0 is All, which the next lines select as the
            // starting filter; DisplayMember shows each item's Name.
            this.cmbBventType.Items.AddRange(new object[] { Entity.Aggregates.BventAggregate.BventType.All, Entity.Aggregates.BventAggregate.BventType.Standard, Entity.Aggregates.BventAggregate.BventType.Exhibition, Entity.Aggregates.BventAggregate.BventType.LightEvent });
            this.cmbBventType.DisplayMember = "Name";
            this.cmbBventType.SelectedIndex = 0;
            _presenter = new BventPresenter(this);
        }

        /// <summary>
        /// As an async void override, the await hands control back to WinForms after base.OnLoad;
        /// the rest resumes later on the UI thread.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lblTitle.Text = ResourceVisitor.GetString("BventListView_Title", "选择会议");
            _presenter.InitView();
            // The using removes the loading layer over the parent form as soon as RefreshAsync
            // completes or throws.
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在加载会议..."), this.ParentForm, false))
            {
                await _presenter.RefreshAsync();
            }
            // Reached only after the refresh and the layer are done; the search button makes the
            // same call, so each search restarts at page one.
            this.PageMoveToFirst();
        }

        /// <summary>
        /// Anything that is not a PaginatedItemsBody&lt;Bvent&gt;, null included, shows as an empty
        /// list with Total 0.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            var body = entites as PaginatedItemsBody<Bvent>;
            this.Total = body?.TotalCount ?? 0;
            this.listBvents.Items.Clear();
            foreach (var bvent in body?.List ?? Enumerable.Empty<Bvent>())
            {
                // Each row keeps its Bvent in Tag for the enter handler; a null LastVisitTime
                // shows a blank cell, otherwise 24-hour "yyyy-MM-dd HH:mm".
                this.listBvents.Items.Add(new ListViewItem(new[] { bvent.Title, bvent.LastVisitTime?.ToString("yyyy-MM-dd HH:mm") ?? "" }) { Tag = bvent });
            }
            // Shows "current/count", for example "2/5" on the second of five pages.
            this.lblPage.Text = $"{this.CurrentPageIndex}/{this.PageCount}";
            base.DoBindData(entites);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.PageMoveToFirst();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            this.PageMoveToPrev();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.PageMoveToNext();
        }

        /// <summary>
        /// Also wired to the list's DoubleClick. Only the first selected row is read, and the list
        /// allows just one; no selection, or a Tag that is not a Bvent, shows a warning and stops.
        /// </summary>
        private async void btnEnter_Click(object sender, EventArgs e)
        {
            if (!(this.listBvents.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag is Bvent bvent))
            {
                this.ShowWarning(ResourceVisitor.GetString("BventListView_Tips_SelectBvent", "请选择会议"));
                return;
            }
            // Declared outside the using so the warning or SelectBventCompleted comes only after
            // the loading layer is gone.
            bool switched;
            using (new LoadingLayer(ResourceVisitor.GetString("BventListView_Tips_SwitchIn", "正在进入会议..."), this.ParentForm, false))
            {
                switched = await _presenter.SwitchInBventAsync(bvent.Id);
            }
            if (switched)
            {
                SelectBventCompleted?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                this.ShowWarning(ResourceVisitor.GetString("BventListView_Tips_SwitchInFailed", "进入会议失败"));
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Fixed positions in a 1100 × 660 area: the list is anchored on all four sides so it grows
        /// with the control, the paging controls stay bottom-left and the enter button
        /// bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbBventType = new System.Windows.Forms.ComboBox();
            this.txtKeyWords = new Velraren.OnsiteClient.BaseControls.TipTextBox();
            this.chkNewest = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.listBvents = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colLastVisitTime = new System.Windows.Forms.ColumnHeader();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(40, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "选择会议";
            // 
            // cmbBventType
            // 
            this.cmbBventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBventType.Location = new System.Drawing.Point(40, 80);
            this.cmbBventType.Name = "cmbBventType";
            this.cmbBventType.Size = new System.Drawing.Size(120, 25);
            this.cmbBventType.TabIndex = 0;
            // 
            // txtKeyWords
            // 
            this.txtKeyWords.Location = new System.Drawing.Point(170, 80);
            this.txtKeyWords.Name = "txtKeyWords";
            this.txtKeyWords.Size = new System.Drawing.Size(240, 25);
            this.txtKeyWords.TabIndex = 1;
            this.txtKeyWords.TipText = "会议名称";
            // 
            // chkNewest
            // 
            this.chkNewest.AutoSize = true;
            this.chkNewest.Location = new System.Drawing.Point(420, 82);
            this.chkNewest.Name = "chkNewest";
            this.chkNewest.TabIndex = 2;
            this.chkNewest.Text = "最新";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(490, 78);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 28);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // listBvents
            // 
            this.listBvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTitle, this.colLastVisitTime });
            this.listBvents.FullRowSelect = true;
            this.listBvents.HideSelection = false;
            this.listBvents.Location = new System.Drawing.Point(40, 120);
            this.listBvents.MultiSelect = false;
            this.listBvents.Name = "listBvents";
            this.listBvents.Size = new System.Drawing.Size(1020, 460);
            this.listBvents.TabIndex = 4;
            this.listBvents.View = System.Windows.Forms.View.Details;
            this.listBvents.DoubleClick += new System.EventHandler(this.btnEnter_Click);
            // 
            // colTitle
            // 
            this.colTitle.Text = "会议名称";
            this.colTitle.Width = 700;
            // 
            // colLastVisitTime
            // 
            this.colLastVisitTime.Text = "最近访问";
            this.colLastVisitTime.Width = 200;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.Location = new System.Drawing.Point(40, 600);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(70, 28);
            this.btnPrev.TabIndex = 5;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPage.Location = new System.Drawing.Point(115, 605);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(60, 20);
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Location = new System.Drawing.Point(180, 600);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(70, 28);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(97)))), ((int)(((byte)(230)))));
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.Location = new System.Drawing.Point(940, 596);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(120, 36);
            this.btnEnter.TabIndex = 7;
            this.btnEnter.Text = "进入会议";
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // UcEventList
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cmbBventType);
            this.Controls.Add(this.txtKeyWords);
            this.Controls.Add(this.chkNewest);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.listBvents);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnEnter);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UcEventList";
            this.Size = new System.Drawing.Size(1100, 660);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblTitle;
        private ComboBox cmbBventType;
        private TipTextBox txtKeyWords;
        private CheckBox chkNewest;
        private Button btnSearch;
        private ListView listBvents;
        private ColumnHeader colTitle;
        private ColumnHeader colLastVisitTime;
        private Button btnPrev;
        private Label lblPage;
        private Button btnNext;
        private Button btnEnter;
    }
}
