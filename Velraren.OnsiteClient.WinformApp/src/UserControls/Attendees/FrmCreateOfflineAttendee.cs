/*
 * 新建离线参会人：选人群类别与其门票，填姓名与生成数量，确定以 OK 关闭，调用方读取所选值。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class FrmCreateOfflineAttendee : FrmBase
    {
        public FrmCreateOfflineAttendee(List<AttendeeType> attendeeTypes)
        {
            InitializeComponent();
            cmbAttendeeType.DisplayMember = nameof(AttendeeType.Name);
            // InitializeComponent already wires cmbAttendeeType_SelectedIndexChanged, so binding a
            // non-empty list here selects the first type and fills the ticket list; a null list
            // binds as empty, leaving no type and no tickets.
            cmbAttendeeType.DataSource = attendeeTypes ?? new List<AttendeeType>();
        }

        public string FullName => txtFullName.Text.Trim();

        public string AttendeeTypeId => (cmbAttendeeType.SelectedItem as AttendeeType)?.Id;

        public string TicketId => (cmbTicket.SelectedItem as AttendeeTypeItem)?.ItemId;

        public string TicketCode => (cmbTicket.SelectedItem as AttendeeTypeItem)?.TicketCode;

        /// <summary>
        /// The designer limits numCount to 1–1000 with no decimal places, so this cast keeps the
        /// value whole.
        /// </summary>
        public long Count => (long)numCount.Value;

        private void cmbAttendeeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbTicket.DisplayMember = nameof(AttendeeTypeItem.Name);
            // Tickets are rebound on every type change; a type with null tickets binds an empty
            // list, making TicketId and TicketCode null.
            cmbTicket.DataSource = (cmbAttendeeType.SelectedItem as AttendeeType)?.Tickets?.ToList() ?? new List<AttendeeTypeItem>();
        }
    }
}
