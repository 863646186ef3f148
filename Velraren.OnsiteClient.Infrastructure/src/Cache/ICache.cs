namespace Velraren.OnsiteClient.Infrastructure.Cache
{
    /// <summary>
    /// 缓存接口
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// 添加或者更新缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void AddOrUpdate(string key, object value);

        /// <summary>
        /// 获取指定 key 的缓存值,不存在返回 null
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        object GetValue(string key);

        /// <summary>
        /// 尝试获取指定 key 的缓存值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool TryGetValue(string key, out object value);

        /// <summary>
        /// 尝试获取指定 key 的缓存值，缓存值不是指定类型，则返回False
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool TryGetValue<T>(string key, out T value);

        /// <summary>
        /// 删除指定key的缓存
        /// </summary>
        /// <param name="key"></param>
        void Remove(string key);

        /// <summary>
        /// 是否存在某个键的缓存
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        bool ContainsKey(string key);

        /// <summary>
        /// 清空缓存，清掉所有缓存
        /// </summary>
        void Clear();
    }
}
