/*
 * Drives batch check-in by turning an Attendee, a check-in point id and a direction into a request
 * to the delivery model. SingleCheckinAsync sends a SingleCheckinCommand keyed by the attendee's
 * AttendeeId. QuickCheckinAsync instead sends a ScanRecord keyed by the attendee's CheckinCode,
 * then reshapes the search reply into a CheckinResult. Each call reads the login or clerk user,
 * the client id and the computer name from global runtime settings at call time, and goes through
 * the IDeliveryModel resolved in the constructor.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Views;

using Velraren.OnsiteClient.Model.Interfaces;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 批量签到
    /// </summary>
    public class BatchCheckinPersenter : AbstractPresenterBase<Attendee>
    {
        /// <summary>
        /// 默认视图
        /// </summary>
        protected IBatchCheckinView View { get; private set; }

        /// <summary>
        /// 与会者的模型
        /// </summary>
        protected IAttendeeModel Model { get; private set; }

        protected IDeliveryModel DeliveryModel { get; private set; }


        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="view"></param>
        public BatchCheckinPersenter(IViewBase view)
            : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            // These casts require the view to implement IBatchCheckinView and the base model to be
            // an IAttendeeModel; otherwise construction throws InvalidCastException.
            this.View = (IBatchCheckinView)this.CurrentView;
            this.Model = (IAttendeeModel)this.CurrentModel;
            this.DeliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
        }

        /// <summary>
        /// No view setup is needed here, and the args are ignored.
        /// </summary>
        protected override void DoInitView(params string[] args)
        {

        }
        public async Task<CheckinResult> SingleCheckinAsync(Attendee attendee, string checkinPointId, string direction)
        {
            var IsClerk = ClientRuntimes.Settings.CurrentLoginUser.IsClerk;
            // ScanRecordId stays empty because the attendee is picked directly rather than
            // scanned. When the login user is a clerk, the clerk's name, mobile and company are
            // sent; otherwise the login user name is sent with empty mobile and company.
            var command = new SingleCheckinCommand()
            {
                CheckinPointId = checkinPointId,
                AttendeeId = attendee.AttendeeId,
                ScanRecordId = "",
                Direction = direction,
                ClerkName = IsClerk ? ClientRuntimes.Settings.CurrentClerkUser.Name : ClientRuntimes.Settings.CurrentLoginUser.LoginUserName,
                ClerkMobole = IsClerk ? ClientRuntimes.Settings.CurrentClerkUser.Mobile : "",
                ClerkCompany = IsClerk ? ClientRuntimes.Settings.CurrentClerkUser.Company : "",
                InputType = "批量签到",
                DeviceId = ClientRuntimes.Settings.ClientId,
                DeviceName = WorkStationInfo.Current.ComputerName
            };

            return await DeliveryModel.SingleCheckinAsync(command);
        }


        public async Task<CheckinResult> QuickCheckinAsync(Attendee attendee, string checkinPointId, string direction)
        {
            var checkinResult = new CheckinResult();
            var IsClerk = ClientRuntimes.Settings.CurrentLoginUser.IsClerk;

            // Unlike the single check-in, this path identifies the attendee by CheckinCode and
            // stamps the local time of the call as ScanTime.
            var scanRecord = new ScanRecord
            {
                BventId = ClientRuntimes.Settings.SelectedBventId,
                IsOnline = true,
                CheckinPointId = checkinPointId,
                ScanCode = attendee.CheckinCode,
                ScanTime = System.DateTime.Now,
                Direction = direction,
                ClerkName = IsClerk ? ClientRuntimes.Settings.CurrentClerkUser.Name : ClientRuntimes.Settings.CurrentLoginUser.LoginUserName,
                ClerkMobile = IsClerk ? ClientRuntimes.Settings.CurrentClerkUser.Mobile : "",
                ClerkCompany = IsClerk ? ClientRuntimes.Settings.CurrentClerkUser.Company : "",
                InputType = "批量签到",
                FromType = "pc",
                DeviceId = ClientRuntimes.Settings.ClientId,
                DeviceName = WorkStationInfo.Current.ComputerName
            };

            var command = await DeliveryModel.SearchCheckinAsync(scanRecord);
            // A null reply returns the empty CheckinResult created above rather than null, so
            // callers must check its members instead of the result itself.
            if (command != null)
            {
                if (command.ScanRecord != null)
                {
                    checkinResult.ScanRecord = command.ScanRecord;
                    checkinResult.ScanRecord.MatchStatus = command.CheckinMatchStatus;
                }

                // CheckinRecord is copied even when the reply carries no ScanRecord.
                checkinResult.CheckinRecord = command.CheckinResult;
                // Only the first match is kept; for example, two matching attendees leave Attendee
                // set to the first one, and a null or empty list leaves Attendee unset.
                if (command.SearchResult != null && command.SearchResult.Count >= 1)
                {
                    checkinResult.Attendee = command.SearchResult[0];
                }
            }

            return checkinResult;
        }

    }
}
