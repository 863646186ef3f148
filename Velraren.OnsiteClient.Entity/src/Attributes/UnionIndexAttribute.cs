/*
 * Class-level index attribute that may appear several times on one class; it adds a list of
 * property names to the uniqueness flag and name it gets from IndexAttribute.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体类型对应的表的联合索引
    /// <para>联合索引中指定的属性必须至少两个</para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class UnionIndexAttribute : IndexAttribute
    {
        /// <summary>
        /// 聚合索引的属性名
        /// </summary>
        public IReadOnlyCollection<string> AggregatedIndexes { get; private set; }

        public UnionIndexAttribute(bool isUnique = false, string indexName = "", params string[] indexes) :
            base(isUnique, indexName)
        {
            // A null list or a one-name list throws. For example, indexes {"BventId"} fails, while
            // {"BventId", "Code"} passes.
            if (indexes == null || indexes.Length < 2)
            {
                throw new ArgumentException("联合索引必须包含超过一个字段", nameof(indexes));
            }

            // The names are copied into a new list, so later changes to the params array do not
            // reach the stored names.
            AggregatedIndexes = new List<string>(indexes);
        }
    }
}
