/*
 * Holds the field the Bvent list is sorted by and the sort direction, which defaults to
 * descending.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates
{
    public class EntitySortSetting
    {
        /// <summary>
        /// 当前排序的会务的字段
        /// </summary>
        public string CurrentSortBventField { get; set; }

        /// <summary>
        /// 当前升降序
        /// </summary>
        public SortOrderEnum CurrentSortOrder { get; set; } = SortOrderEnum.Descending;
    }
}
