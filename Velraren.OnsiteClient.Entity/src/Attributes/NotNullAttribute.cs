/*
 * Property-only marker attribute with no data; only its presence on a property carries meaning.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体类的属性为空约束
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullAttribute : Attribute
    {
        public NotNullAttribute()
        {
        }
    }
}
