/*
 * Class-level attribute carrying one flag; Inherited = false means a subclass does not pick it up
 * from its base class.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体是否使用ORM框架自动创建表
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class AutoCreateTableAttribute : Attribute
    {
        /// <summary>
        /// Writing the attribute with no argument sets Auto to true.
        /// </summary>
        public AutoCreateTableAttribute(bool auto = true)
        {
            this.Auto = auto;
        }

        /// <summary>
        /// 是否使用ORM框架自动创建表
        /// </summary>
        public bool Auto { get; private set; }
    }
}
