/*
 * Detail view identified only by a read-only check-in point id.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface ICheckinPointDetailView : IViewBase
    {
        string CheckinPointId { get; }
    }
}
