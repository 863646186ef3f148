/*
 * 参会人订单：按订单列出商品明细。可付款时（第二个参数为 true）每个订单前可勾选，
 * “线下收款”把勾选的订单号交给调用方设置的 Pay，Pay 返回 true 时以 OK 关闭；否则只查看。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmUnpaid : FrmBase
    {
        /// <summary>
        /// Maps each order number to its line items. Each item becomes one grid row, so an order
        /// with several items fills several rows that share the same order number.
        /// </summary>
        private readonly Dictionary<string, List<OrderInfo>> _orders;
        private readonly bool _canPay;

        /// <summary>
        /// 线下收款：参数为勾选的订单号，返回是否成功
        /// </summary>
        public Func<string[], bool> Pay { get; set; }

        public FrmUnpaid(Dictionary<string, List<OrderInfo>> orders, bool canPay)
        {
            // A null dictionary becomes an empty one, so OnLoad shows an empty grid instead of
            // throwing.
            _orders = orders ?? new Dictionary<string, List<OrderInfo>>();
            _canPay = canPay;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The title depends on canPay: the unpaid-orders text when paying is allowed,
            // otherwise the plain orders text.
            lblTitle.Text = _canPay ? ResourceVisitor.GetString("UnpaidView_Title", "待付款订单") : ResourceVisitor.GetString("OrderView_Title", "订单");
            btnPay.Text = ResourceVisitor.GetString("UnpaidView_Btn_Pay", "线下收款");
            btnPay.Visible = _canPay;
            colSelect.Visible = _canPay;
            foreach (var order in _orders)
            {
                foreach (var item in order.Value)
                {
                    // Values fill the grid's columns in order, and the leading false leaves the
                    // check cell unticked. The row Tag keeps the order number so btnPay_Click can
                    // read it back without parsing cells.
                    var index = dgvOrders.Rows.Add(false, order.Key, item.Name, item.Quantity, item.TotalAmount);
                    dgvOrders.Rows[index].Tag = order.Key;
                }
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // Commits a check box that is still being edited. Without this, the last tick may not
            // have reached the cell Value when the rows are read.
            dgvOrders.EndEdit();
            // Only cells holding a boxed true count. Distinct collapses rows of the same order, so
            // ticking all three items of one order yields one order number.
            var orderIds = dgvOrders.Rows.Cast<DataGridViewRow>()
                .Where(r => r.Cells[colSelect.Index].Value is true)
                .Select(r => (string)r.Tag).Distinct().ToArray();
            if (orderIds.Length == 0)
            {
                ShowWarning(ResourceVisitor.GetString("UnpaidView_Tips_NotSelected", "请选择订单"), "");
                return;
            }
            try
            {
                // If Pay was never set, the result is null and the failure warning is shown.
                if (Pay?.Invoke(orderIds) == true)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    ShowWarning(ResourceVisitor.GetString("UnpaidView_Tips_PayFailed", "收款失败"), "");
                }
            }
            catch (Exception ex)
            {
                // Any exception from Pay goes to HandleException, and the dialog stays open.
                HandleException(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
