using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体的ID字段为自增列
    /// 格式：int id, long id;
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
        public AutoIncrementAttribute()
        {
        }
    }
}
