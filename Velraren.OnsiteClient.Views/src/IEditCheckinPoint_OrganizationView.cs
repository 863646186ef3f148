/*
 * Extends the check-in point edit form with flags for which check-in and receive details are
 * needed: the info as a whole, plus name and phone or mobile.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    
    public interface IEditCheckinPoint_OrganizationView:IEditCheckinPointView, ISingleEntityOperationView<CheckinPoint>, IViewBase
    {
        bool IsNeededCheckinInfo { get; set; }

        bool IsNeededCheckinName { get; set; }
        bool IsNeededCheckinPhone { get; set; }

        bool IsNeededReceiveInfo { get; set; }
        bool IsNeededReceiveMobile { get; set; }
        bool IsNeededReceiveName { get; set; }
    }
    
}
