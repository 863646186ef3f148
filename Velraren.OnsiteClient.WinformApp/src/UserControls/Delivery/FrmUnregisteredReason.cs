/*
 * 未报名成功的原因：显示参会人的报名状态、审核状态、订单状态和支付状态（按字段的显示文字格式化）。
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmUnregisteredReason : FrmBase
    {
        /// <summary>
        /// The attendee whose statuses are shown; it is never null after construction.
        /// </summary>
        private readonly Attendee _attendee;

        public FrmUnregisteredReason(Attendee attendee)
        {
            _attendee = attendee ?? throw new ArgumentNullException(nameof(attendee));
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblTitle.Text = ResourceVisitor.GetString("UnregisteredReasonView_Title", "未报名成功原因");
            // Each row pairs a localized caption with a field name. GetFormatedFieldValue uses
            // that field name to turn the raw status into display text.
            AddRow(ResourceVisitor.GetString("Attendee_Status", "报名状态"), "Status", _attendee.Status);
            AddRow(ResourceVisitor.GetString("Attendee_AuditStatus", "审核状态"), "AuditStatus", _attendee.AuditStatus);
            // OrderStatus is first converted to its name through
            // BaseEnumeration.GetName<OrderStatus>. The other three statuses are passed to the
            // formatter as they are.
            AddRow(ResourceVisitor.GetString("Attendee_OrderStatus", "订单状态"), "OrderStatus", BaseEnumeration.GetName<OrderStatus>(_attendee.OrderStatus));
            AddRow(ResourceVisitor.GetString("Attendee_PayStatus", "支付状态"), "PayStatus", _attendee.PayStatus);
        }

        private void AddRow(string caption, string fieldName, string value)
        {
            // A null formatted value shows as an empty cell instead of failing on ToString.
            dgvReason.Rows.Add(caption, _attendee.GetFormatedFieldValue(fieldName, value)?.ToString() ?? "");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
