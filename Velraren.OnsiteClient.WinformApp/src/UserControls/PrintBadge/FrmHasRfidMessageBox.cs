/*
 * Lets the operator pick one of three mutually exclusive actions for a list of attendees, and
 * labels each option with a count taken from that list. The constructor fills in the localized
 * texts, and the counts split the attendees by whether RfidCode is blank. The caller shows the
 * form and, after OK, reads IsBindAll, IsBindNoRfidCode or IsClearAll. The radio buttons share one
 * container and radioButtonAll starts checked, so exactly one of these is true.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    /// <summary>
    /// 消息提示框
    /// </summary>
    public partial class FrmHasRfidMessageBox : FrmBase
    {

        /// <summary>
        /// 消息提示框
        /// </summary>
        public FrmHasRfidMessageBox(List<Attendee> attendees)
        {
            InitializeComponent();

            this.lblTitle.Text = ResourceVisitor.GetString("System_Tips_Prompt");
            this.lblMessage.Text = ResourceVisitor.GetString("BatchMatch_Tips_AlreadyMatched");
            this.tipsUnBindAll.Text = ResourceVisitor.GetString("BatchMatch_Warning_UnBindAll");
            // The attendees list must not be null. For example, with 10 attendees where 3 have
            // RfidCode "A1" and 7 have null or spaces, the labels read 10, 3 and 7; the last two
            // always sum to the total.
            radioButtonAll.Text = string.Format(ResourceVisitor.GetString("BatchMatch_Tips_RematchAll"), attendees.Count);
            radioButtonClearRfidCode.Text = string.Format(ResourceVisitor.GetString("BatchMatch_Tips_UnBindAll"), attendees.Count(t => !string.IsNullOrWhiteSpace(t.RfidCode)));
            radioButtonNotPrint.Text = string.Format(ResourceVisitor.GetString("BatchMatch_Tips_OnlyMatch"), attendees.Count(t => string.IsNullOrWhiteSpace(t.RfidCode)));
            this.btnEnter.Text = ResourceVisitor.GetString("BtnOk");
            this.btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel");
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }



        public bool IsBindAll
        {
            get
            {
                return this.radioButtonAll.Checked;
            }
        }

        public bool IsBindNoRfidCode
        {
            get
            {
                // Backed by radioButtonNotPrint, which is the option that matches only attendees
                // without a card.
                return this.radioButtonNotPrint.Checked;
            }
        }

        public bool IsClearAll
        {
            get
            {
                return this.radioButtonClearRfidCode.Checked;
            }
        }
        #region 事件处理函数
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Both the close label and the cancel button route here, so either one ends the dialog
            // as Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void BtnEnter_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void radioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
        }







        #endregion




        private void radioButtonClearRfidCode_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
