/*
 * Property-only attribute that carries one column name string, fixed at construction because the
 * setter is private.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体类型的属性名对应的数据库表的字段名
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnNameAttribute : Attribute
    {
        public ColumnNameAttribute(string columnName)
        {
            // Stored as given; a null or empty name is not rejected here.
            this.ColumnName = columnName;
        }

        /// <summary>
        /// 对应的列名
        /// </summary>
        public string ColumnName { get; private set; }
    }
}
