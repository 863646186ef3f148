/*
 * Empty query type with no filters. Its instances carry no data.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    public class OffLineCheckinGroupQuery
    {
    }
}
