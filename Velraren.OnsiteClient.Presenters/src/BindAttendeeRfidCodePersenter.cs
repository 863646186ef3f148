/*
 * Binds the RFID code typed into the view to the attendee the view shows, by saving one modify log
 * through the attendee model. A code equal to the stored one, ignoring case, returns true without
 * saving. A blank code skips the ownership checks and is saved as is. A non-blank code is refused
 * when another attendee in the current bvent scope already holds it, or when the attendee already
 * has a code and the user declines the overwrite warning.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class BindAttendeeRfidCodePersenter : AbstractPresenterBase<Attendee>
    {
        public BindAttendeeRfidCodePersenter(IBindSingleAttendeeRfidView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {

        }

        protected override void DoInitView(params string[] args)
        {

        }

        /// <summary>
        /// Passing false for showHasRfidWarn skips the overwrite confirmation, so an existing code
        /// is replaced without asking. True means the code is bound or unchanged; false means it
        /// was refused or the save failed.
        /// </summary>
        public async Task<bool> BindRfidCode(bool showHasRfidWarn = true)
        {
            var view = (IBindSingleAttendeeRfidView)CurrentView;
            var code = view.RfidCode;
            var attendee = view.DataContext;
            // 如果和原值一样则返回
            if (code.ToUpper() == (attendee.RfidCode ?? "").ToUpper()) return true;
            var model = (IAttendeeModel)CurrentModel;
            // 确认证件是否已经分配
            if (!string.IsNullOrWhiteSpace(code))
            {
                // A master bvent is looked up under EventConstant.MergeBventId instead of its own
                // id.
                var bventId = ClientRuntimes.Settings.SelectedBvent.IsMaster ?
                    EventConstant.MergeBventId : ClientRuntimes.Settings.SelectedBventId;
                var otherAttendee = await model.GetAttendeesByRfidCodeAsync(code, bventId);
                // Finding the same attendee is not a conflict, so re-binding falls through to the
                // overwrite warning.
                if (otherAttendee != null && otherAttendee.AttendeeId != attendee.AttendeeId)
                {
                    // Clearing the field keeps the rejected code from being submitted again.
                    view.RfidCode = "";
                    view.ShowRfidHasMatchAnother(otherAttendee);
                    return false;
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(attendee.RfidCode) && showHasRfidWarn
                        && !view.ShowAttendeeHasRfidCodeWarning())
                    {
                        view.RfidCode = "";
                        return false;
                    }
                }
            }
            // 创建修改日志
            var remark = "";
            if (ClientRuntimes.IsClerk())
            {
                remark = ClientRuntimes.Settings.CurrentClerkUser.Name ?? "";
                // A clerk named Desk gives the remark "Desk-", while a null or blank name leaves
                // the remark empty with no dash.
                if (!remark.IsNullOrWhiteSpace()) remark += "-";
            }
            var modifyLogs = new List<AttendeeModifyLog>
            {
                new AttendeeModifyLog {
                        BventId = attendee.MainBventId,
                        AttendeeId = attendee.AttendeeId,
                        AttendeeRole = $"{attendee.AttendeeRole}",
                        FieldName = "RfidCode",
                        DisplayName = "RFID",
                        FieldType="Textbox",
                        Value = code,
                        Remark = remark
            }
            };
            // Only the field change is sent; this method does not set attendee.RfidCode itself.
            return await model.SaveModifyAsync(modifyLogs, false);
        }
    }
}
