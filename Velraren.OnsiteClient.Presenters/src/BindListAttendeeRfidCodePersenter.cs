/*
 * Binds the RFID code entered in the view to the view's current attendee by saving a single
 * modify-log entry for the RfidCode field. If the code matches the attendee's current code,
 * ignoring case, it returns true without saving. A non-blank code is checked first against the
 * configured maximum length. It is then checked against any other attendee already holding it in
 * the current bvent scope. A blank code skips both checks and is saved as given.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using static Velraren.OnsiteClient.Infrastructure.Extensions.CLRExtension;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 参会者RFID绑定
    /// </summary>
    public class BindListAttendeeRfidCodePersenter : AbstractPresenterBase<Attendee>
    {
        private IBindListAttendeeRfidView View;
        private IAttendeeModel Model;
        public BindListAttendeeRfidCodePersenter(IViewBase view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            View = (IBindListAttendeeRfidView)CurrentView;
            Model = (IAttendeeModel)CurrentModel;
        }
        protected override void DoInitView(params string[] args)
        {
        }
        public async Task<bool> BindRfidCode()
        {
            var code = View.RfidCode;
            var attendee = View.CurrentAttendee;
            // A null RfidCode on the attendee is compared as "". A null code from the view would
            // throw here.
            if (code.ToUpper() == (attendee.RfidCode ?? "").ToUpper())
            {
                return true;
            }
            else
            {
                if (!code.IsNullOrWhiteSpace())
                {
                    int rfidCodeLength = 0;
                    // If RfidCodeLength is missing or not a number, the limit stays 0 and every
                    // non-blank code is rejected. With "10", an 11-character code fails and a
                    // 10-character code passes.
                    int.TryParse(ConfigurationManager.AppSettings["RfidCodeLength"], out rfidCodeLength);
                    if (code.Length > rfidCodeLength)
                    {
                        View.ShowWrongRfidCardMsg();
                        return false;
                    }
                    else
                    {
                        // A master bvent searches the merged bvent id, so codes held by attendees
                        // of its merged bvents also count as taken.
                        string bventId = Settings.SelectedBvent.IsMaster ? EventConstant.MergeBventId : Settings.SelectedBventId;
                        var bindAttendee = await Model.GetAttendeesByRfidCodeAsync(code, bventId);
                        if (bindAttendee != null && bindAttendee.AttendeeId != attendee.AttendeeId)
                        {
                            // The view's code is cleared before the conflicting attendee is shown.
                            View.RfidCode = "";
                            View.ShowRfidHasMatchAnother(bindAttendee);
                            return false;
                        }
                    }
                }
                // For a clerk, the remark is the clerk's name plus a dash, for example "Li"
                // becomes "Li-". It stays empty for other users or when the name is blank.
                var remark = "";
                if (Settings.IsClerk())
                {
                    remark = Settings.CurrentClerkUser.Name ?? "";
                    if (!remark.IsNullOrWhiteSpace())
                    {
                        remark += "-";
                    }
                }
                var logList = new List<AttendeeModifyLog>()
                {
                    new AttendeeModifyLog
                    {
                        BventId=attendee.MainBventId,
                        AttendeeId=attendee.AttendeeId,
                        FieldName="RfidCode",
                        DisplayName="RFID",
                        FieldType="Textbox",
                        Value=code,
                        Remark=remark,
                    }
                };
                // The log is keyed to the attendee's MainBventId. The result of SaveModifyAsync is
                // the method's result.
                return await Model.SaveModifyAsync(logList, false);
            }
        }
    }
}
