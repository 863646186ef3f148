/*
 * Property-only attribute linking a property to a child entity type and to the name of a
 * foreign-key property; both values are fixed after construction.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>  
    /// 标记实体的父子表关系 
    /// <para>一个实体属性对应的子表</para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SubTableAttribute : Attribute
    {
        public SubTableAttribute(Type subTableType, string foreignKeyPropertyName)
        {
            // A null type throws at construction, but the foreign-key name is stored unchecked and
            // may be null or empty.
            this.SubTableType = subTableType ?? throw new ArgumentNullException("subTableType");
            this.ForeignKeyPropertyName = foreignKeyPropertyName;
        }

        /// <summary>
        /// 作为外键的属性名
        /// </summary>
        public string ForeignKeyPropertyName { get; private set; }

        /// <summary>
        /// 作为子表的实体类型
        /// </summary>
        public Type SubTableType { get; private set; }
    }
}
