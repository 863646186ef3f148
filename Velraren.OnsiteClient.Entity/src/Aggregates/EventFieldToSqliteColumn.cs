using Velraren.OnsiteClient.Entity;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates
{
    /// <summary>
    /// 表与字段的关系
    /// </summary>
    public class EventFieldToSqliteColumn
    {
        /// <summary>
        /// 属性名称
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// 字段类型
        /// </summary>
        public Type PropertyType { get; set; }

        /// <summary>
        /// 是否唯一
        /// </summary>
        public bool IsUnique { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public int? MaxLength { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public bool IsPrimaryKey { get; set; }
        /// <summary>
        /// 非空
        /// </summary>
        public bool IsNotNull { get; set; }

        /// <summary>
        /// 自增
        /// </summary>
        public bool IsAutoIncrement { get; set; } = false;

    }
}
