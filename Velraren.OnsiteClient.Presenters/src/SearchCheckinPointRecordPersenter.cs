/*
 * Fills the check-in point choices for a record search view. Initialisation replaces the list with
 * a single "all" entry. GetEventAllSpotsAsync then appends the selected event's enabled points for
 * the view's RecordType, so it must run after DoInitView has created the list.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class SearchCheckinPointRecordPersenter : AbstractPresenterBase<CheckinPoint>
    {
        public SearchCheckinPointRecordPersenter(ICheckinRecordSearchView view) :
            base(view, ModelContainer.GetComponent<ICheckinPointModel>())
        {
            View = view;
            Model = (ICheckinPointModel)CurrentModel;
        }

        protected ICheckinRecordSearchView View { get; }

        protected ICheckinPointModel Model { get; }


        protected override void DoInitView(params string[] args)
        {
            View.CheckinPoints = new System.Collections.Generic.List<CheckinPoint>()
            {
                new CheckinPoint()
                {
                    Id="",
                    Name= AppInfrastructure.Resource.ResourceVisitor.GetString("ComboBox_All", "全部")
                }
            };
        }

        public async Task GetEventAllSpotsAsync()
        {
            // Requests page 1 with int.MaxValue as the page size so that one call returns every
            // matching point. A null or empty result adds nothing, and calling this again appends
            // the same points a second time.
            var spots = await Model.GetPaginatedCheckinPointsAsync(1, int.MaxValue, Settings.SelectedBventId, View.RecordType, "Enable");
            if (spots != null && spots.List != null && spots.List.Any())
            {
                View.CheckinPoints.AddRange(spots.List.ToList());
            }
        }
    }
}
