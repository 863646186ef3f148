/*
 * Class-level attribute holding a table name that is set once in the constructor; Inherited =
 * false keeps a subclass from inheriting it.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体类型对应的数据库表的字表名
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class TableNameAttribute : Attribute
    {
        /// <summary>
        /// 标记实体类型对应的数据库表的字表名
        /// </summary>
        /// <param name="tableName">表名(不指定则使用类的全限定名)</param>
        public TableNameAttribute(string tableName)
        {
            // The name is stored as given, with no check for null or empty.
            this.TableName = tableName;
        }

        /// <summary>
        /// 属性对应的表名
        /// </summary>
        public string TableName { get; private set; }
    }
}
