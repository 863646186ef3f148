/*
 * Property-only marker attribute with no data; code that reads it can only check whether it is
 * present.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体的字符串属性为不分大小写比较
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CollateNocaseAttribute : Attribute
    {
        public CollateNocaseAttribute()
        {
        }
    }
}
