/*
 * Describes one option of a field as a code, description text and tree level; Childrens nests
 * options into a tree.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 报名字段的选项(BventField.Options 中的JSON)
    /// </summary>
    public class RegPathFieldsOption
    {
        public string Code { get; set; }

        public string OptionDescribe { get; set; }

        public int TreeLevel { get; set; }

        public List<RegPathFieldsOption> Childrens { get; set; }
    }
}
