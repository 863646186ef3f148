using Velraren.OnsiteClient.Entity.Attributes;
using DapperExtensions.Mapper;
using System;
using System.Reflection;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// Automatically creates a map between a entity entity and a table defined by the type name.
    /// </summary>
    public class ClientAutoClassMapper<T> : ClassMapper<T> where T : class
    {
        public ClientAutoClassMapper()
        {
            var type = typeof(T);
            var tableName = type.GetCustomAttribute<TableNameAttribute>(false)?.TableName ?? type.Name;
            Table(tableName);
            AutoMap(CanMap);
        }

        protected virtual bool CanMap(Type t, PropertyInfo p) => 
            p.GetCustomAttribute<IgnoreAttribute>() == null
            && p.GetCustomAttribute<SubTableAttribute>() == null
            ;
    }
}
