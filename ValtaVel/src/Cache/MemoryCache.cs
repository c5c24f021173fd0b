/*
 * Wraps a named System.Runtime.Caching.MemoryCache behind ICache. Every public add goes through
 * one private overload that takes a DateTimeOffset expiry. Every add, read and remove first turns
 * the key into its text through GetCacheKey, so keys with equal ToString text share one entry.
 */
using System;
using System.Runtime.Caching;

namespace ValtaVel.Cache
{
    /// <summary>
    /// 进程内缓存（System.Runtime.Caching.MemoryCache）
    /// </summary>
    public class MemoryCache : ICache
    {
        private readonly System.Runtime.Caching.MemoryCache _cache;

        public MemoryCache(string name)
        {
            _cache = new System.Runtime.Caching.MemoryCache(name);
        }

        public void AddObject(object key, object item)
        {
            AddObject(key, item, ObjectCache.InfiniteAbsoluteExpiration);
        }

        /// <summary>
        /// expire counts minutes from the current local time; for example, 30 expires the entry
        /// half an hour after the call.
        /// </summary>
        public void AddObject(object key, object item, int expire)
        {
            AddObject(key, item, DateTimeOffset.Now.AddMinutes(expire));
        }

        public void AddObject(object key, object item, DateTime expire)
        {
            AddObject(key, item, new DateTimeOffset(expire));
        }

        private void AddObject(object key, object item, DateTimeOffset expire)
        {
            // Set replaces any entry already stored under the same key text.
            _cache.Set(GetCacheKey(key), item, expire);
        }

        public object GetObject(object key)
        {
            return _cache.Get(GetCacheKey(key));
        }

        public void RemoveObject(object key)
        {
            _cache.Remove(GetCacheKey(key));
        }

        /// <summary>
        /// 键的文本；对已映射的键再映射得到同一个键，所以同步时对方可用它直接移除
        /// </summary>
        public string GetCacheKey(object key)
        {
            return key.ToString();
        }
    }
}
