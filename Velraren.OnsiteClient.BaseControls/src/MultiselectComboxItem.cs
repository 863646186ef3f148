/*
 * Defines the item type for a multi-select dropdown, holding display text, a selection flag, an
 * opaque tag and a numeric key.
 */
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 下拉框菜单项
    /// </summary>
    public class MultiselectComboxItem
    {
        /// <summary>
        /// 显示的文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 标记
        /// </summary>
        public object Tag { get; set; }

        public long KeyId { get; set; }

        public MultiselectComboxItem()
        { }

        /// <summary>
        /// Copies all four properties from the given item; a null argument leaves the defaults,
        /// giving an unselected item with null text and tag and a zero key.
        /// </summary>
        public MultiselectComboxItem(MultiselectComboxItem item)
        {
            if (item != null)
            {
                Text = item.Text;
                Selected = item.Selected;
                KeyId = item.KeyId;
                Tag = item.Tag;
            }
        }

    }
}
