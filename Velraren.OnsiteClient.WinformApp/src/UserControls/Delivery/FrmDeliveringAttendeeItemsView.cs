/*
 * 核销商品：经 DeliveryAttendeeItemsPersenter 列出参会人未核销完的商品（数量减去已核销数），
 * 勾选并填写本次数量后确定，按手工核销提交；成功以 OK 关闭。
 */
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmDeliveringAttendeeItemsView : FrmBase, IDeliveryAttendeeItemsView
    {
        /// <summary>
        /// Built with this view as its IDeliveryAttendeeItemsView, so the presenter works through
        /// the view's members.
        /// </summary>
        private readonly DeliveryAttendeeItemsPersenter _persenter;

        public DeliveryRecord DataContext { get; set; }

        public Attendee Attendee { get; }

        public CheckinRecord CheckinRecord { get; }

        /// <summary>
        /// Rebuilt from the grid on every read. It takes only rows whose check box holds true, and
        /// takes the item from the row Tag set in ShowAttendeeUndeliveredItems. An empty or
        /// unparsable quantity becomes 0, and rows at 0 or below are dropped. For example, ticked
        /// rows holding "2" and "" yield one item of 2.
        /// </summary>
        public List<DeliveryAttendeeItem> SelectedItems =>
            dgvItems.Rows.Cast<DataGridViewRow>()
                .Where(r => r.Cells[colSelect.Index].Value is true)
                .Select(r => new DeliveryAttendeeItem
                {
                    ItemId = ((AttendeeSkuItemModel)r.Tag).SkuId,
                    ItemName = ((AttendeeSkuItemModel)r.Tag).SkuName,
                    Quantity = decimal.TryParse(r.Cells[colQuantity.Index].Value?.ToString(), out var quantity) ? quantity : 0
                })
                .Where(i => i.Quantity > 0)
                .ToList();

        /// <summary>
        /// Attendee is required and checked before any control is built. checkinRecord is stored as
        /// given, null included.
        /// </summary>
        public FrmDeliveringAttendeeItemsView(Attendee attendee, CheckinRecord checkinRecord)
        {
            Attendee = attendee ?? throw new ArgumentNullException(nameof(attendee));
            CheckinRecord = checkinRecord;
            InitializeComponent();
            _persenter = new DeliveryAttendeeItemsPersenter(this);
            lblTitle.Text = ResourceVisitor.GetString("CheckinResultView_Btn_DeliveryItem", "核销商品");
            btnEnter.Text = ResourceVisitor.GetString("BtnOk", "确定");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _persenter.InitView(Attendee.AttendeeId);
        }

        public void ShowAttendeeUndeliveredItems(List<AttendeeSkuItemModel> skuItems)
        {
            this.UiInvoke(() =>
            {
                // Clearing first makes a repeated call replace the rows rather than append to
                // them.
                dgvItems.Rows.Clear();
                foreach (var item in skuItems ?? new List<AttendeeSkuItemModel>())
                {
                    // Quantity 5 with 3 already written off leaves 2. Items with nothing left (0
                    // or less) get no row.
                    var remain = item.Quantity - item.WriteOffTotal;
                    if (remain <= 0) continue;
                    // Each row starts unticked, with this-time quantity prefilled to the whole
                    // remainder. The source item rides in Tag for SelectedItems to cast back.
                    var index = dgvItems.Rows.Add(false, item.SkuName, remain, remain);
                    dgvItems.Rows[index].Tag = item;
                }
            });
        }

        private async void btnEnter_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit so a just-typed quantity or just-ticked box is seen by
            // SelectedItems.
            dgvItems.EndEdit();
            // Also stops when rows are ticked but every quantity is 0 or unparsable.
            if (SelectedItems.Count == 0)
            {
                ShowWarning(ResourceVisitor.GetString("RedeemGoods_Tips_NotSelected", "请选择要核销的商品"), "");
                return;
            }
            try
            {
                // Only a true result closes with OK. False keeps the dialog open for another try.
                if (await _persenter.DeliverAttendeeItemsAsync(DeliveryType.Hand.Code))
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and the dialog stays open.
                HandleException(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
