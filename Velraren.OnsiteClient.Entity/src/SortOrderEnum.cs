/*
 * Sort direction; Ascending is 0, so an unset value sorts ascending.
 */
namespace Velraren.OnsiteClient.Entity
{
    public enum SortOrderEnum
    {
        Ascending = 0, // 升序
        Descending = 1 // 降序
    }
}
