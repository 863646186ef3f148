/*
 * Lets staff choose between reprinting badges for every attendee passed in or printing only for
 * those with no recorded print. The constructor stores the list and the flag, OnLoad fills the
 * texts and the head counts, and the radio handler keeps IsPrintAll in step. The caller reads
 * IsPrintAll after the form returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public partial class FrmHasBadgeMessageBox : BaseControls.FrmBase
    {
        private bool IsPersonCode { get; set; }
        private List<Entity.Aggregates.AttendeeAggregate.Attendee> Attendees { get; set; }

        /// <summary>
        /// The attendee list must not be null, because OnLoad counts it.
        /// </summary>
        public FrmHasBadgeMessageBox(List<Entity.Aggregates.AttendeeAggregate.Attendee> attendees, bool isPersonCode)
        {
            IsPersonCode = isPersonCode;
            this.Attendees = attendees;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lblTitle.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("System_Tips_Prompt", "提示");
            this.btnEnter.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("System_Btn_Confirm", "确定");
            this.btnCancel.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("System_Btn_Cancel", "取消");
            this.lblMessage.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("PrintBadge_Tips_IsPrintAll", "选择的人员中，部分人员已打印过胸卡");

            // Copies the designer default (radioButtonAll starts checked), so IsPrintAll is true
            // even if the user never touches the options.
            IsPrintAll = this.radioButtonAll.Checked;
            this.radioButtonAll.Text = string.Format(AppInfrastructure.Resource.ResourceVisitor.GetString("PrintBadge_Tips_RePrintAll", "全部重新打印（共{0}人）"), this.Attendees.Count);
            // Counts attendees whose PrintCount is null or 0. For example, counts of null, 0 and 2
            // show 1 here and 3 in the reprint-all option.
            this.radioButtonNotPrint.Text = string.Format(AppInfrastructure.Resource.ResourceVisitor.GetString("PrintBadge_Tips_PrintAll_NotPrinted", "为没有打印过胸卡的人员打印（共{0}人）"), Attendees.Count(t => t.PrintCount == null || t.PrintCount == 0));
            this.lblPrintAll_NotPrinted_Remark.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("PrintBadge_Tips_PrintAll_NotPrinted_Remark", "排除已打印胸卡的人员，为剩余没有打印过胸卡的人员打印。");


            // Either branch replaces the designer's default description text.
            if (IsPersonCode)
            {
                this.lblDescrption.Text = "已打印过的唯一码证件将会作废。";                
            }
            else
            {
                this.lblDescrption.Text = "";
            }
        }

        /// <summary>
        /// true：全部重新打印，false：为没有打印过的人打印
        /// </summary>
        public bool IsPrintAll { get; private set; }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // On a modal form this also closes it; the close label and the cancel button both come
            // here.
            DialogResult = DialogResult.Cancel;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Both radio buttons share this handler, so reading radioButtonAll covers a switch in
        /// either direction.
        /// </summary>
        private void radioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            IsPrintAll = this.radioButtonAll.Checked;
        }
    }
}
