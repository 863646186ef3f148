/*
 * Property-only attribute holding a positive maximum length, which is checked when the attribute
 * instance is built by reflection.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体类型的字符串属性对应的DB字段的最大长度
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MaxLengthAttribute : Attribute
    {
        public MaxLengthAttribute(int maxLength)
        {
            // Zero or negative values throw here, so any instance that gets built has MaxLength of
            // at least 1.
            if (maxLength < 1)
            {
                throw new ArgumentOutOfRangeException();
            }

            this.MaxLength = maxLength;
        }

        /// <summary>
        /// 字符串属性对应的DB字段的最大长度
        /// </summary>
        public int MaxLength { get; private set; }
    }
}
