/*
 * Builds the display-field layout for a check-in point view. When the view holds a check-in point
 * of type "Organization", the selected event's exhibitor fields are locked against editing. They
 * are then split into all, left and right display lists, and the view is rendered.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velraren.OnsiteClient.Presenters
{
    public class SetCheckinPointDisplayInfoPresenter : AbstractPresenterBase<CheckinPoint>
    {
        protected ICheckinPointDisplayInfoView View { get; }
        public SetCheckinPointDisplayInfoPresenter(ICheckinPointDisplayInfoView view) : base(view, ModelContainer.GetComponent<ICheckinPointModel>())
        {
            View = view;

        }

        /// <summary>
        /// Without a DataContext nothing is set and the view is not rendered.
        /// </summary>
        protected override void DoInitView(params string[] args)
        {
            if (View.DataContext is not null)
            {
                InitCheckinInfoDisplayFields();
                View.RendView();
            }
        }

        private void InitCheckinInfoDisplayFields()
        {
            var displayFields = new List<BventField>();
            // Only points of type "Organization" get fields. For any other type the list stays
            // empty, and the view's field lists are left as they were.
            if (View.DataContext.Type == "Organization")
            {
                displayFields = ClientRuntimes.Settings.SelectedBvent.ExhibitorFields;
                // The list is the settings' own list, so DisableEdit is set on the field objects
                // held in the selected event, not on copies.
                displayFields?.ForEach(field => field.DisableEdit = true);
            }
            if (displayFields != null && displayFields.Any())
            {
                var checkinFields = View.DataContext.GetExhibitorCheckinDisplayFields(displayFields);
                View.DisplayFields = checkinFields.AllDisplayFields;
                View.LeftDisplayFields = checkinFields.LeftDisplayFields;
                View.RightDisplayFields = checkinFields.RightDisplayFields;
            }
        }
    }
}
