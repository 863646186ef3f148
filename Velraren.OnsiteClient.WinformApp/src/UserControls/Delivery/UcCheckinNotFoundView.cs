/*
 * Shows a "check-in code not found" result for one input. The title comes from the check-in mode,
 * and the message embeds the input. The attendee-info link is shown only when the check-in point
 * allows adding attendees. Continue raises ClickSpace and then ClickContinue. The link parses the
 * saved input against the point's event id and passes the parsed code to ImproveAttendeeHandler.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Views.EventArgs;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 签到码未找到
    /// </summary>
    public partial class UcCheckinNotFoundView : UcBase
    {
        private readonly CheckinPoint _checkinPoint;
        /// <summary>
        /// Kept unchanged from construction so the link can parse the same text that was reported
        /// as not found.
        /// </summary>
        private readonly string _checkinInput;

        public event EventHandler ClickContinue;
        public event EventHandler ClickSpace;
        /// <summary>
        /// 完善人员信息
        /// </summary>
        public event EventHandler<ImproveAttendeeEventArgs> ImproveAttendeeHandler;

        public UcCheckinNotFoundView(CheckinPoint checkinPoint, CheckInModes checkinMode, string checkinInput)
        {
            InitializeComponent();
            _checkinPoint = checkinPoint;
            _checkinInput = checkinInput;
            this.lblTitle.Text = checkinMode.Code.GetCanNotCheckinTitle();
            this.lblMessage.Text = string.Format(ResourceVisitor.GetString("CheckinResultView_Tips_NotFound", "未找到签到码：{0}"), checkinInput);
            this.btnContinue.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Continue", "继续签到");
            this.lkImproveAttendee.Text = ResourceVisitor.GetString("CheckinResultView_Btn_ImproveAttendee", "完善人员信息");
            // When hidden, the link cannot be clicked, so ImproveAttendeeHandler is never raised
            // for points that do not allow adding attendees.
            this.lkImproveAttendee.Visible = checkinPoint.CanAddAttendee;
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // ClickSpace goes first and forwards the button as sender; ClickContinue follows with
            // this control as sender.
            this.ClickSpace?.Invoke(sender, e);
            this.ClickContinue?.Invoke(this, e);
        }

        private void LkImproveAttendee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Parsing is done on click, not in the constructor, so nothing is parsed unless the
            // operator asks to add the attendee.
            var codeInfo = CheckinInputHelper.AnalyzeCheckinCode(_checkinPoint.BventId, _checkinInput);
            this.ImproveAttendeeHandler?.Invoke(this, new ImproveAttendeeEventArgs(codeInfo));
        }

        private void space_Click(object sender, EventArgs e)
        {
            this.ClickSpace?.Invoke(sender, e);
        }
    }
}
