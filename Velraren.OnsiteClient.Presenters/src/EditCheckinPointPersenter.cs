/*
 * Drives the check-in point edit screen. On init it makes sure the view has a CheckinPoint to
 * edit, fills the left and right display field lists, loads the attendee types and renders. When
 * the point already names a print template, a BackgroundWorker loads the badge templates off the
 * UI thread and selects the matching one once done. Save copies the view's inputs back onto that
 * same DataContext object, plus the organization flags for organization points, and hands it to
 * the check-in point model. RefreshCheckinDisplaySetting rebuilds the display templates from the
 * chosen fields, so both it and Save rely on the DataContext that init guarantees.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using System.ComponentModel;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;

namespace Velraren.OnsiteClient.Presenters
{
    public class EditCheckinPointPersenter : AbstractPresenterBase<CheckinPoint>
    {
        protected IEditCheckinPointView View { get; }

        protected ICheckinPointModel CheckinPointModel { get; }
        protected IPrintTaskModel PrintTaskModel { get; }
        protected IBventModel BventModel { get; }
        protected IBventFieldModel BventFieldModel { get; private set; }

        /// <summary>
        /// Resolves the check-in point model for the base presenter and keeps a typed copy; the
        /// field, event and print-task models come from the same container.
        /// </summary>
        public EditCheckinPointPersenter(IEditCheckinPointView view) : base(view, ModelContainer.GetComponent<ICheckinPointModel>())
        {
            View = view;
            CheckinPointModel = CurrentModel as ICheckinPointModel;
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            BventModel = ModelContainer.GetComponent<IBventModel>();
            PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();
        }

        /// <summary>
        /// Title and check-in point are set synchronously; RenderView waits until the attendee
        /// types have been loaded and assigned to the view.
        /// </summary>
        protected override async void DoInitView(params string[] args)
        {
            View.Title = ResourceVisitor.GetString("SetExhibitorCheckinInfoView_Title", "展商签到");
            InitCheckinPoint();
            View.AttendeeTypes = await GetBventAttendeeTypesAsync();
            View.RenderView();
        }

        private void InitCheckinPoint()
        {
            // A null DataContext means a new point, created for the currently selected event with
            // the type the view asks for.
            if (View.DataContext == null)
            {
                View.DataContext = new CheckinPoint()
                {
                    BventId = Settings.SelectedBventId,
                    Type = View.CheckinPointType,
                };
                // New organization points start with every check-in and receive requirement
                // switched on and a left display of name, contact name and contact phone
                // placeholders, one per line.
                if (View.CheckinPointType == "Organization")
                {
                    View.DataContext.IsNeededCheckinInfo = true;
                    View.DataContext.IsNeededCheckinName = true;
                    View.DataContext.IsNeededCheckinPhone = true;
                    View.DataContext.IsNeededReceiveInfo = true;
                    View.DataContext.IsNeededReceiveMobile = true;
                    View.DataContext.IsNeededReceiveName = true;
                    View.DataContext.LeftCheckinDisplay = "{Name}\r\n{ContactsFullName}\r\n{ContactsPhone}";
                }
            }
            // Runs for both new and existing points, after DataContext is certain to be non-null.
            InitCheckinInfoDisplayFields();
            if (!string.IsNullOrWhiteSpace(View.DataContext.PrintTemplateId))
            {
                // Template loading blocks on Wait(), so it runs on a worker thread;
                // RunWorkerCompleted runs back on the starting thread when that thread has a
                // synchronization context, such as the UI.
                var worker = new BackgroundWorker();
                worker.DoWork += (s, e) =>
                {
                    var bventid = Settings.SelectedBventId;
                    var center = ModelContainer.GetComponent<IBadgeTemplateCenter>();
                    center.InitializeAsync(bventid).Wait();
                    e.Result = center.GetAllCardDesigns(bventid);
                };
                worker.RunWorkerCompleted += (s, e) =>
                {
                    // A failure or an empty list leaves SelectedTemplate untouched; otherwise only
                    // the template whose Id equals the stored PrintTemplateId is selected.
                    if (e.Error == null && e.Result is IList<BadgeTemplate> templates && templates.Any())
                    {
                        var template = templates.FirstOrDefault(x => x.Id == View.DataContext.PrintTemplateId);
                        if (template != null)
                        {
                            View.SelectedTemplate = template;
                        }
                    }
                };
                worker.RunWorkerAsync();
            }
        }

        private async Task<List<AttendeeType>> GetBventAttendeeTypesAsync()
        {
            return await BventModel.GetBventAttendeeTypesAsync();
        }

        public async Task<CheckinPoint> EditCheckinPointAsync()
        {
            return null;
        }

        /// <summary>
        /// Overwrites DataContext with the current view values just before saving, so on-screen
        /// edits reach the entity only when this runs.
        /// </summary>
        public async Task<bool> Save()
        {
            View.DataContext.Name = View.CheckinPointName;
            View.DataContext.Password = View.Password;
            View.DataContext.CanViewAttendeeInfo = View.CanViewAttendeeInfo;
            View.DataContext.CanAddAttendee = View.CanAddAttendee;
            View.DataContext.RequirePersonalInfo = View.RequirePersonalInfo;
            View.DataContext.IsPrint = View.IsPrint;
            View.DataContext.PrintMode = View.PrintMode;
            View.DataContext.PrintTemplateType = View.PrintTemplateType;
            View.DataContext.PrintTemplateId = View.PrintTemplateId;
            // For organization points the view is expected to implement
            // IEditCheckinPoint_OrganizationView; its six flags replace the defaults set at init.
            if (View.CheckinPointType == "Organization")
            {
                var organizationView = View as IEditCheckinPoint_OrganizationView;
                View.DataContext.IsNeededCheckinInfo = organizationView.IsNeededCheckinInfo;
                View.DataContext.IsNeededCheckinName = organizationView.IsNeededCheckinName;
                View.DataContext.IsNeededCheckinPhone = organizationView.IsNeededCheckinPhone;
                View.DataContext.IsNeededReceiveInfo = organizationView.IsNeededReceiveInfo;
                View.DataContext.IsNeededReceiveName = organizationView.IsNeededReceiveName;
                View.DataContext.IsNeededReceiveMobile = organizationView.IsNeededReceiveMobile;
            }
            // The model's bool result is returned unchanged.
            return await CheckinPointModel.EditOrganizationCheckinPointAsync(View.DataContext);
        }

        /// <summary>
        /// Only organization points get fields: the selected event's exhibitor fields, each marked
        /// DisableEdit; other types pass an empty list.
        /// </summary>
        private void InitCheckinInfoDisplayFields()
        {
            var displayFields = new List<BventField>();
            if (View.DataContext.Type == "Organization")
            {
                displayFields = Settings.SelectedBvent.ExhibitorFields;
                displayFields?.ForEach(field => field.DisableEdit = true);
            }
            // With no fields, whether null or empty, the view's display lists are left as they
            // were.
            if (displayFields != null && displayFields.Any())
            {
                var displayFieldsViewModel = View.DataContext.GetExhibitorCheckinDisplayFields(displayFields);
                View.LeftDisplayFields = displayFieldsViewModel.LeftDisplayFields;
                View.RightDisplayFields = displayFieldsViewModel.RightDisplayFields;
            }
        }

        /// <summary>
        /// Reverse of InitCheckinInfoDisplayFields: turns the view's chosen left and right fields
        /// back into the display template strings; a null result keeps the stored templates.
        /// </summary>
        public void RefreshCheckinDisplaySetting()
        {
            var displayViewModel = View.LeftDisplayFields.GetCheckinDisplayInfo(View.RightDisplayFields);
            if (displayViewModel != null)
            {
                View.DataContext.LeftCheckinDisplay = displayViewModel.LeftCheckinDisplay;
                View.DataContext.RightCheckinDisplay = displayViewModel.RightCheckinDisplay;
            }
        }
    }
}
