/*
 * Shows delivery records in a paged grid and hands every query to DeliveryRecordListPersenter,
 * which is built with this control as its view. On Load the presenter is asked to initialise;
 * RenderView rebuilds the columns and DoBindData fills one row per result. The search box, the
 * filter dialog and the reset label write the shared KeyWords and RecordQuery properties before
 * asking the presenter for the first page. The page mover reads Total after each bind to redraw
 * its controls.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class UcDeliveryRecordListView : UcSupportPagingBase, IDeliveryRecordListView
    {
        private readonly DeliveryRecordListPersenter _persenter;
        private readonly UcPageMove _ucPageMove;

        /// <summary>
        /// Passed to the filter dialog as its check-in point choices; it is never filled in this
        /// control.
        /// </summary>
        public List<CheckinPoint> CheckinPoints { get; set; }
        public string KeyWords { get; set; }
        /// <summary>
        /// Null means no filter; in the handlers below the reset label is visible exactly when this
        /// is non-null.
        /// </summary>
        public DeliveryRecordQuery RecordQuery { get; set; }

        public UcDeliveryRecordListView()
        {
            InitializeComponent();

            ucSearchInput.LostFocus += UcSearchInput_LostFocus;
            // Subscribed after InitializeComponent because the designer creates ucSearchInput.
            _persenter = new DeliveryRecordListPersenter(this);

            _ucPageMove = new UcPageMove
            {
                CurrentView = this,
                Anchor = AnchorStyles.None
            };
            _ucPageMove.RefreshPageMove();
            // Row 2 is the layout's 75-pixel bottom row, below the grid.
            tableLayoutPanelMain.Controls.Add(_ucPageMove, 0, 2);

            Title = "核销记录";
        }

        private void UcPrintTaskListView_Load(object sender, EventArgs e)
        {
            _persenter.InitView();
        }

        public void RenderView()
        {
            //顶部菜单
            lblScreen.Text = ResourceVisitor.GetString("System_ListView_QueryFilter", "筛选");
            // Each lookup falls back to the given literal when the resource key has no text.
            btnResetCondition.Text = ResourceVisitor.GetString("System_ListView_QueryReset", "清空");
            ucSearchInput.TipText = ResourceVisitor.GetString("CheckinRecordListView_SearchTips", "Search:");

            //表格
            dgv.Columns.Clear();
            // The operation column is re-added first so that its Index is 0, which the cell click
            // handler compares against; the value array in DoBindData must keep this same column
            // order.
            dgv.Columns.Add(colOperation);
            dgv.Columns.Add(GetColumn<Attendee>(nameof(Attendee.FullName), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<CheckinRecord>(nameof(CheckinRecord.CheckInPointName), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<DeliveryRecord>(nameof(DeliveryRecord.CreatedDate), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<DeliveryRecord>(nameof(DeliveryRecord.DeviceId), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<DeliveryRecord>(nameof(DeliveryRecord.DeliveryMode), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn<DeliveryRecord>(nameof(DeliveryRecord.ItemQuantity), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn(nameof(CheckinRecord.CheckinCode), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn(nameof(Attendee.Mobile), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn(nameof(Attendee.Company), dgv.Columns.Count, 160));
            dgv.Columns.Add(GetColumn(nameof(Attendee.Email), dgv.Columns.Count, 160));
        }

        /// <summary>
        /// A null or wrongly typed argument binds no rows and sets Total to 0, so the count label
        /// and page mover still reset.
        /// </summary>
        protected override void DoBindData(object entites)
        {
            this.SafeRunMethod(() =>
            {
                dgv.Rows.Clear();
                var result = entites as PaginatedItemsBody<DeliveryRecordQueryResult>;
                var resultItems = result?.List ?? new List<DeliveryRecordQueryResult>();
                Total = result?.TotalCount ?? 0;
                lblTotalCount.Text = string.Format(ResourceVisitor.GetString("System_ListView_TotalCount", "共{0}条"), Total);//显示当前数据总数
                // Refreshed after Total is assigned so that the page mover sees the new total.
                _ucPageMove.RefreshPageMove();

                foreach (var item in resultItems)
                {
                    // Eleven values in column order; the time column receives LatestUpdatedDate,
                    // and the mode shows its resource text, falling back to the raw mode string.
                    object[] row = new object[]{
                        ResourceVisitor.GetString("AttendeeList_Btn_View", "查看"),
                        item.AttendeeFullName,
                        item.CheckinPointTitle,
                        item.LatestUpdatedDate,
                        item.DeviceId,
                        ResourceVisitor.GetString(BaseEnumerationV2.GetResourceKey<DeliveryType>(item.DeliveryMode),item.DeliveryMode),
                        GetTotalQuantity(item.Details),
                        item.CheckinCode,
                        item.AttendeeMobile,
                        item.AttendeeCompany,
                        item.AttendeeEmail
                    };

                    dgv.Rows.Add(row);
                    // The newly added row is last, so its index is Count - 1; the Tag keeps the
                    // item for the detail view.
                    dgv.Rows[dgv.Rows.Count - 1].Tag = item;
                }
            });
        }

        /// <summary>
        /// Null or empty details give 0; quantities 2 and 3 give 5.
        /// </summary>
        private long GetTotalQuantity(List<DeliveryRecordDetail> Details)
        {
            if (Details != null && Details.Any())
            {
                return Convert.ToInt64(Details.Sum(x => x.Quantity));
            }
            return 0;
        }

        private void DgvPrintTaskList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Only while the first data row is painted does it draw one grid-coloured line along
            // the bottom of the column header, from the top-left header cell to the control's full
            // width.
            if (e.RowIndex == 0)
            {
                var g = e.Graphics;
                using (var p = new Pen(dgv.GridColor))
                {
                    var rect = dgv.GetCellDisplayRectangle(-1, -1, true);
                    g.DrawLine(p, new Point(rect.Left, dgv.ColumnHeadersHeight), new Point(dgv.Width, dgv.ColumnHeadersHeight));
                }
            }
        }

        private async void UcSearchInput_LostFocus(object sender, EventArgs e)
        {
            // Only a blank box that differs from KeyWords queries again, e.g. KeyWords "abc" and
            // an emptied box reload page one; non-blank text waits for the Search event.
            if (string.IsNullOrWhiteSpace(ucSearchInput.Text) && ucSearchInput.Text != this.KeyWords)
            {
                KeyWords = ucSearchInput.Text;
                await _persenter.MoveToFirstAsync();
            }
        }

        public void RefreshView()
        {
            RefreshCurrentPage();
        }

        private async void dgvPrintTaskList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored, as are clicks outside the operation
            // column.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == colOperation.Index)
                {
                    if (dgv.Rows[e.RowIndex].Tag is DeliveryRecordQueryResult entity)
                    {
                        var uc = new UcDeliveryRecordView(entity.Details);
                        this.MainContainer.ShowView(uc);
                    }
                }
            }
        }

        private async void lblScreen_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSearchDeliveryRecord(RecordQuery, this.CheckinPoints))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Confirming the dialog with no filter before and no filter after does
                    // nothing; any other OK reloads from page one.
                    if (this.RecordQuery != null || frm.RecordQuery != null)
                    {
                        this.RecordQuery = frm.RecordQuery;
                        btnResetCondition.Visible = this.RecordQuery != null;
                        await _persenter.MoveToFirstAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the filter; KeyWords stays as it is.
        /// </summary>
        private async void btnResetCondition_Click(object sender, EventArgs e)
        {
            this.RecordQuery = null;
            btnResetCondition.Visible = false;
            await _persenter.MoveToFirstAsync();
        }

        /// <summary>
        /// Queries even when the text has not changed, unlike the lost-focus path.
        /// </summary>
        private async void ucSearchInput_Search(object sender, SearchEventArgs e)
        {
            KeyWords = ucSearchInput.Text;
            await _persenter.MoveToFirstAsync();
        }
    }
}
