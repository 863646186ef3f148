/*
 * Presenter for the attendee detail view: it looks up an attendee's exhibitor, online sign-in
 * state, purchase intentions and avatar file info, and builds the list of fields to display. It
 * gets attendee, field and exhibitor models from the model container. Nearly every method just
 * passes its arguments to one of those models.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.Presenters
{
    public class AttendeeDetailPersenter:AbstractPresenterBase<Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.Attendee>
    {
        #region view +model
        /// <summary>
        /// 代表人员的数据接口
        /// </summary>
        protected IAttendeeModel AttendeeModel { get; }
        /// <summary>
        /// 展会注册相关字段数据接口
        /// </summary>
        protected IBventFieldModel BventFieldModel { get; private set; }
        protected IExhibitorModel ExhibitorModel { get; private set; }
        #endregion

        #region method
        public AttendeeDetailPersenter(IAttendeeDetailView view) : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            // Casts CurrentModel back to IAttendeeModel so that attendee calls use the model the
            // base class holds.
            AttendeeModel = (IAttendeeModel)CurrentModel;
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            ExhibitorModel = ModelContainer.GetComponent<IExhibitorModel>();

        }

        protected override void DoInitView(params string[] args)
        {

        }

        public async Task<bool> IsSignedInOnlineAysnc(string bventId,string organizationId)
        {
            // Sign-in state comes from the exhibitor model, not the attendee model.
            return await ExhibitorModel.IsSignedInOnlineAysnc(bventId, organizationId);
        }

       
        public async Task<Exhibitor> GetAttendeeExhibitor(string bventId,string attendeeOrganizationId)
        {
            return await AttendeeModel.GetAttendeeExhibitorAsync(bventId, attendeeOrganizationId);
        }

        /// <summary>
        /// Returns the model's task directly without awaiting it.
        /// </summary>
        public Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes)
        {
            return AttendeeModel.GetPurchaseIntentionsAsync(codes);
        }

        /// <summary>
        /// Blocks on the asynchronous registration-field lookup, so the calling thread waits until
        /// it finishes. The registration fields come from the currently selected Bvent in Settings.
        /// </summary>
        public List<BventField> GetCurrentDisplayBventFields(string regPathId)
        {
            List<BventField> fields = new List<BventField>();
            //添加需要显示的现场注册系统字段
            foreach (string f in BventFieldExt.OnsiteAttendeeFields)
            {
                // Each fixed onsite field gets its display name from the extension method, not
                // from the model.
                fields.Add(new BventField() {FieldName = f, DisplayName = f.GetAttendeeFieldDisplayName()});
            }

            //注册路径的相关字段
            var regpathFeilds = BventFieldModel.GetRegFieldsAsync(Settings.SelectedBventId,regPathId).ConfigureAwait(true)
                .GetAwaiter().GetResult();
            // 前面的字段已经是现场的固定字段了，这里不要再放进去了
            regpathFeilds = regpathFeilds.Where(p => !BventFieldExt.OnsiteAttendeeFields.Contains(p.FieldName)).ToList();
            // Fixed fields keep their place first. For example, fixed A,B plus path fields B,C
            // gives A,B,C.
            fields.AddRange(regpathFeilds);
            return fields;
        }

        public UploadAvatarResponse GetFileInfo( string id)
        {
            // A synchronous call, unlike the other lookups here.
            return AttendeeModel.GetFileInfo(id);

        }

        #endregion

    }
}
