/*
 * Wraps the process-wide default MemoryCache with typed helpers: GetOrAdd stores a value unless
 * one exists, TryAddOrUpdate writes a value and then reads it back, and TryGetValue reads with a
 * cast that reports failure as false. Every closed CacheHelper<T> points at the same default
 * cache, so keys are shared across all value types.
 */
using System;
using System.Linq;
using System.Runtime.Caching;

namespace Velraren.OnsiteClient.Infrastructure.Cache
{
    public static class CacheHelper<T>
    {
        private static ObjectCache _cache;

        static CacheHelper()
        {
            _cache = MemoryCache.Default;
        }

        /// <summary>
        /// 获取或添加 缓存项
        /// </summary>
        /// <param name="key"></param>
        /// <param name="valueFactory"></param>
        /// <param name="absoluteExpiration"></param>
        /// <returns></returns>
        public static T GetOrAdd(string key, Func<T> valueFactory, DateTimeOffset absoluteExpiration)
        {
            var policy = new CacheItemPolicy() { AbsoluteExpiration = absoluteExpiration };
            // The factory runs on every call, even when the key is already present, and in that
            // case its result is discarded.
            var newValue = valueFactory();
            var existing = _cache.AddOrGetExisting(key, newValue, policy);
            return existing == null ? newValue : (T)existing;
        }

        public static bool TryAddOrUpdate(string key, T newValue,
            System.DateTimeOffset absoluteExpiration, out T value)
        {
            T curCacheValue = default(T);
            if(CacheHelper<T>.TryGetValue(key, out curCacheValue))
            {
                _cache.Set(key, newValue, absoluteExpiration);
            }
            else
            {
                // Add keeps an entry that already exists, so a key holding a non-T value is left
                // unchanged.
                _cache.Add(key, newValue, absoluteExpiration);
            }

            // The value comes from reading the cache back, not from newValue.
            return CacheHelper<T>.TryGetValue(key, out value);
        }

        public static bool TryGetValue<T0>(string key, out T0 value)
        {
            value = default(T0);
            if(_cache.Contains(key))
            {
                try
                {
                    value = (T0)_cache.Get(key);
                    return value == null ? false : true;
                }
                catch { }
            }
            return false;
        }
    }
}
