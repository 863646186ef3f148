/*
 * Display settings for a CheckinPoint: the full BventField list plus separate left and right
 * lists, drawn by RendView.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using System.Collections.Generic;

    public interface ICheckinPointDisplayInfoView : ISingleEntityOperationView<CheckinPoint>, IViewBase
    {
        List<BventField> DisplayFields { get; set; }

        List<BventField> LeftDisplayFields { get; set; }

        List<BventField> RightDisplayFields { get; set; }

        void RendView();
    }
}
