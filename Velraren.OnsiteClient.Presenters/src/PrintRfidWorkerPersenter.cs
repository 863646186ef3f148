/*
 * Runs the RFID-reader badge printing flow. PrintRfidStickerAsync takes a card code and looks up
 * its attendee in the current bvent scope, using the merged id for a master bvent. An unknown card
 * can lead to the binding view. A known card is printed automatically only while IsAutoPrint is
 * on, and a card already printed needs the user's confirmation first. DoPrintSticker loads the
 * templates from the shared IBadgeTemplateCenter, picks or asks for one, and shows the printing
 * view. A reported print success clears the view.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class PrintRfidWorkerPersenter : AbstractPresenterBase<Attendee>
    {
        public PrintRfidWorkerPersenter(IPrintRfidWorkerView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            this.PrintRfidView = view;
            this.AttendeeModel = (IAttendeeModel)this.CurrentModel;
            this.BadgeTemplateModel = ModelContainer.GetComponent<IBadgeTemplateModel>();
        }
        protected IPrintRfidWorkerView PrintRfidView { get; }
        protected IAttendeeModel AttendeeModel { get; }
        protected IBadgeTemplateModel BadgeTemplateModel { get; }

        protected override void DoInitView(params string[] args)
        {
        }

        /// <summary>
        /// HasBadge is true only for a PrintCount above zero. A null count compares as false.
        /// </summary>
        private void InitViewByAttendee(Attendee attendee)
        {
            this.PrintRfidView.DataContext = attendee;

            this.PrintRfidView.HasBindRfid = !string.IsNullOrWhiteSpace(attendee.RfidCode);
            this.PrintRfidView.HasBadge = attendee.PrintCount > 0;
        }

        /// <summary>
        /// Clears the attendee, code, badge and success flags and the data context. HasBindRfid
        /// keeps its last value.
        /// </summary>
        public void ResetView()
        {
            this.PrintRfidView.AttendeeId = string.Empty;
            this.PrintRfidView.RfidCode = string.Empty;
            this.PrintRfidView.HasBadge = false;
            this.PrintRfidView.PrintSuccessed = false;
            this.PrintRfidView.DataContext = null;
        }

        public async Task<Attendee> GetAttendeeByRfidCodeAsync(string rfidCode)
        {
            string bventId = Settings.SelectedBvent.IsMaster ? EventConstant.MergeBventId : Settings.SelectedBventId;
            // When no attendee holds the code, null is returned and the view is left as it was.
            var attendee = await AttendeeModel.GetAttendeesByRfidCodeAsync(rfidCode, bventId);
            if(attendee != null)
            {
                InitViewByAttendee(attendee);
                return attendee;
            }
            return null;
        }

        /// <summary>
        /// 打印胸卡
        /// </summary>
        /// <param name="attendee">参与者</param>
        /// <returns></returns>
        public async Task DoPrintSticker(Attendee attendee)
        {
            string bventId = Settings.SelectedBventId;
            var cardDesignCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
            // The center must be initialized for the bvent before its templates can be read.
            await cardDesignCenter.InitializeAsync(bventId);

            var attendeetypeId = "";
            if (string.IsNullOrWhiteSpace(attendeetypeId))
            {
                // With no templates this throws AppException. With exactly one, that one is used.
                // With several, the view asks the user, and a blank answer skips printing.
                var cardDesigns = cardDesignCenter.GetAllCardDesigns(bventId);
                if (!cardDesigns.Any())
                {
                    throw new AppException("当前会议没有胸卡模板可以打印，请先设计一个胸卡模板！");
                }

                if (cardDesigns.Count == 1)
                {
                    attendeetypeId = cardDesigns[0].Id;
                }
                else
                {
                    attendeetypeId = PrintRfidView.SelectPrintBadgeTemplate(attendee, cardDesigns);
                }
            }

            if (!string.IsNullOrWhiteSpace(attendeetypeId))
            {
                // The template is looked up under the attendee's MainBventId. If none is found,
                // this throws AppException.
                var selectedCardDesign = cardDesignCenter.GetBadgeTemplateById(attendee.MainBventId, attendeetypeId);
                if (selectedCardDesign == null)
                {
                    throw new AppException("没有找到对应的胸卡模板");
                }

                // The view is reset only when the printing view returns true.
                if (PrintRfidView.ShowPrintingView(attendee, selectedCardDesign, attendee.RfidCode))
                {
                    this.ResetView();
                }
            }
        }

        /// <summary>
        /// 读取到为绑定的RFID卡，自动打印签到卡
        /// 读卡时如果已经打印签到卡之后，可以弹窗提示，如果已经打印签到卡之前，自动直接打印不弹窗
        /// </summary>
        /// <param name="rfidCode"></param>
        /// <returns></returns>
        public async Task PrintRfidStickerAsync(string rfidCode)
        {
            string bventId = Settings.SelectedBvent.IsMaster ? EventConstant.MergeBventId : Settings.SelectedBventId;
            var attendee = await AttendeeModel.GetAttendeesByRfidCodeAsync(rfidCode, bventId);
            if (attendee == null)
            {
                // The binding view opens only if the user accepts the not-bound prompt.
                if (PrintRfidView.ShowRfidNotBindAttendeeView())
                {
                    PrintRfidView.ShowBindRfidToAttendeeView(rfidCode);
                }
            }
            else
            {
                if (PrintRfidView.IsAutoPrint)
                {
                    // A null PrintCount counts as zero. An attendee already printed is reprinted
                    // only if the user confirms the prompt. When IsAutoPrint is off, nothing
                    // happens.
                    if ((attendee.PrintCount ?? 0) > 0 && !PrintRfidView.ShowAttendeeHasBadgeView())
                    {
                        return;
                    }
                    await DoPrintSticker(attendee);
                }
            }
        }
    }
}
