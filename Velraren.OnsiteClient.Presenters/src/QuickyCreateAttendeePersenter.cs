/*
 * Drives a quick attendee-creation form. On init it sets the title, loads the event's tickets as
 * an id-to-name map, and then renders the view. On create it copies the form fields and the
 * selected event id into a new Attendee, stores it as the view's DataContext, and sends it to the
 * attendee model.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class QuickyCreateAttendeePersenter : AbstractPresenterBase<Attendee>
    {
        protected IQuickyCreateAttendeeView View { get; }
        protected IAttendeeModel AttendeeModel { get; }
        protected IBventFieldModel BventFieldModel { get; private set; }

        public QuickyCreateAttendeePersenter(IQuickyCreateAttendeeView view)
            : base(view, ModelContainer.GetComponent<IAttendeeModel>())
        {
            this.View = view;
            this.AttendeeModel = this.CurrentModel as IAttendeeModel;
            this.BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
        }

        protected override async void DoInitView(params string[] args)
        {
            this.View.Title = "新增参会人";
            // Tickets must be assigned before RenderView so that the rendered form can offer them.
            this.View.Tickets = await this.GetBventTicketsAsync();
            this.View.RenderView();
        }

        /// <summary>
        /// Skus with a blank id are skipped. If two skus share an id, the later name overwrites the
        /// earlier one.
        /// </summary>
        private async Task<Dictionary<string, string>> GetBventTicketsAsync()
        {
            List<SkuItem> skus = await AttendeeModel.GetBventTicketsAsync();
            Dictionary<string, string> tickets = new Dictionary<string, string>();

            foreach (SkuItem sku in skus)
            {
                if (!string.IsNullOrWhiteSpace(sku.Id))
                {
                    tickets[sku.Id] = sku.Name;
                }
            }

            return tickets;
        }


        public  async Task<Attendee> QuickyCreateAttendeeAsync()
        {
            
            // BventId and MainBventId both get the selected event id, and both are null when
            // Settings is null.
            this.View.DataContext = new Attendee
            {
                TicketId = View.TicketId,
                FullName = View.FullName,
                Mobile = View.Mobile,
                Email = View.Email,
                Company = View.Company,
                Position = View.Position,
                Remark = View.Remark,
                BventId = ClientRuntimes.Settings?.SelectedBventId,
                MainBventId = ClientRuntimes.Settings?.SelectedBventId,
            };

            return await this.AttendeeModel.QuickyCreateAttendeeAsync(View.DataContext);
        }
    }
}
