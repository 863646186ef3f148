/*
 * Finds the public instance properties of an entity type that carry SubTableAttribute and caches
 * each property with its attribute, so the reflection runs only once per type under normal use.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 子表配置信息
    /// </summary>
    public class SubTablePropertyMap
    {
        public PropertyInfo Property { get; set; }

        public SubTableAttribute Attribute { get; set; }
    }

    /// <summary>
    /// 导航属性特性缓存帮助类
    /// </summary>
    public static class SubTableRelationCache
    {
        private static readonly ConcurrentDictionary<Type, List<SubTablePropertyMap>> Caches = new ConcurrentDictionary<Type, List<SubTablePropertyMap>>();

        /// <summary>
        ///  获取子表的Map配置
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static List<SubTablePropertyMap> GetSubTablePropertyMaps<TEntity>() where TEntity : IEntity
        {
            var entityType = typeof(TEntity);
            // On a cache miss the list is built without a lock. If two threads both build one,
            // GetOrAdd keeps whichever was stored first, and each caller returns the list it built
            // itself, which holds the same properties. A type with no marked properties gets an
            // empty list in the cache.
            if (!Caches.TryGetValue(entityType, out List<SubTablePropertyMap> maps))
            {
                var props = entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.SetProperty)
                                      .Where(t => t.GetCustomAttribute<SubTableAttribute>() != null).ToList();
                maps = new List<SubTablePropertyMap>();
                foreach (var p in props)
                {
                    SubTablePropertyMap subTablePropertyMap = new SubTablePropertyMap()
                    {
                        Property = p,
                        Attribute = p.GetCustomAttribute<SubTableAttribute>()
                    };
                    maps.Add(subTablePropertyMap);
                }
                Caches.GetOrAdd(entityType, maps);
            }
            return maps;
        }
    }
}
