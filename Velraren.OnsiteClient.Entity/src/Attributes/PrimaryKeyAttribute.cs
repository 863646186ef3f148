using System;

namespace Velraren.OnsiteClient.Entity.Attributes
{
    /// <summary>
    /// 标记实体的属性为对应数据库表的主键
    /// <para>
    /// 注意：如果实体的属性名没有以Id或者Key结尾，
    /// 也没有继承IEntity接口
    /// 则需要添加此特性作为主键
    /// 否则框架会将主键视为第一个属性
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute()
        {
        }
    }
}
