/*
 * Paged BadgeTemplate list view keyed by BventId. It has keyword, search and screen query strings
 * and a settable CurrentEntity that holds one template.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

    public interface IBadgeTemplateView : IPagedListOperationView, IViewBase
    {
        
        BadgeTemplate CurrentEntity { get; set; }

        string BventId { get; set; }

        string KeyWords { get; set; }

        string SearchQuery { get; set; }

        string ScreenQuery { get; set; }
    }

}
