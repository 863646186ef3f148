/*
 * Property-only marker attribute with no data; only its presence on a property carries meaning.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 指示一个实体的属性在数据库中被忽略
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
        public IgnoreAttribute()
        {
        }
    }
}
