/*
 * Implements ICache over a private string-to-object dictionary, and every member locks that
 * dictionary so concurrent callers see each read or write whole. Values are stored as given with
 * no expiry, and nothing leaves the cache except through Remove or Clear.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Infrastructure.Cache
{
    public class InMemoryCache : ICache
    {
        public void AddOrUpdate(string key, object value)
        {
            lock(_caches)
            {
                // The indexer adds a new key or overwrites an existing one, so there is no
                // duplicate-key error.
                _caches[key] = value;
            }
            
        }

        public object GetValue(string key)
        {
            lock (_caches)
            {
                return _caches.ContainsKey(key) ? _caches[key] : null;
            }
        }

        public bool TryGetValue(string key, out object value)
        {
            lock(_caches)
            {
                value = null;
                if(_caches.ContainsKey(key))
                {
                    value = _caches[key];
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            lock(_caches)
            {
                value = default(T);
                if (_caches.ContainsKey(key))
                {
                    try
                    {
                        // A failed cast returns false rather than throwing; a stored null succeeds
                        // for a reference T but fails for a value type T.
                        value = (T)(_caches[key]);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                    
                }
                else
                {
                    return false;
                }
                    
            }
        }

        public void Remove(string key)
        {
            lock(_caches)
            {
                if (_caches.ContainsKey(key))
                {
                    // A missing key is ignored, so Remove never fails.
                    _caches.Remove(key);
                }
            }
        }

        public bool ContainsKey(string key)
        {
            lock(_caches)
            {
                return _caches.ContainsKey(key);
            }
        }

        public void Clear()
        {
            lock(_caches)
            {
                _caches.Clear();
            }
            
        }

        /// <summary>
        /// Doubles as the lock object; it is readonly, so every lock uses the same instance.
        /// </summary>
        private readonly IDictionary<string, object> _caches = new Dictionary<string, object>();
    }
}
