/*
 * 展商成员窗体：为一个展商打开成员列表（SubUcExhibitorMemberListView），用于制证（"Print"）或领证（"Receive"），
 * 带上扫码时的签到人姓名与电话。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Organization
{
    public partial class FrmExhibitorMembers : FrmBase
    {
        /// <summary>
        /// "Print" 制证 / "Receive" 领证
        /// </summary>
        public string OperateType { get; }

        /// <summary>
        /// The title depends on operateType: only the exact string "Receive" gives 领证, and any
        /// other value, null included, gives 制证. A null exhibitor leaves the title ending in " - ".
        /// </summary>
        public FrmExhibitorMembers(Exhibitor exhibitor, string operateType, string checkinName, string checkinPhone, CheckinPoint checkinPoint)
        {
            InitializeComponent();
            OperateType = operateType;
            Text = (operateType == "Receive" ? "领证" : "制证") + " - " + exhibitor?.Name;
            // The member list fills the whole form. It gets the exhibitor and the check-in point
            // to work on, plus the name and phone captured at the scan.
            var memberList = new SubUcExhibitorMemberListView(exhibitor, checkinPoint)
            {
                Dock = DockStyle.Fill,
                CheckinName = checkinName,
                CheckinPhone = checkinPhone
            };
            // The list raises CloseForm when it is finished, and this handler closes the host
            // form, so the list can end the dialog without holding a reference to it.
            memberList.CloseForm += (s, e) => Close();
            this.Controls.Add(memberList);
        }
    }
}
