/*
 * Property-only attribute holding a uniqueness flag and an index name, both set once in the
 * constructor; UnionIndexAttribute extends it for class-level indexes over several properties.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体类型的属性名对应的数据库表的普通索引或者唯一索引
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IndexAttribute : Attribute
    {
        /// <summary>
        /// With no arguments, this gives a non-unique index with an empty name.
        /// </summary>
        public IndexAttribute(bool isUnique = false, string indexName = "")
        {
            this.IsUnique = isUnique;
            this.IndexName = indexName;
        }

        /// <summary>
        /// 是否唯一索引
        /// </summary>
        public bool IsUnique { get; private set; }

        /// <summary>
        /// 索引名
        /// </summary>
        public string IndexName { get; private set; }
    }
}
