using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity
{
    [Serializable]
    public class CascadingMenuNode
    {
        /// <summary>
        /// 当前级联数等级
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 级联值;有些级联节点没有值   
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 子节点
        /// </summary>
        public List<CascadingMenuNode> Children { get; set; }

        /// <summary>
        /// 是否包含子节点
        /// </summary>
        public bool IsContainChildren { get; set; } = false;
    }
}
