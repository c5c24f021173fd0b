using System;

namespace ValtaVel.Cache
{
    /// <summary>
    /// A named cache of objects.
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// 写入缓存，不过期
        /// </summary>
        void AddObject(object key, object item);

        /// <summary>
        /// 写入缓存，expire 分钟后过期
        /// </summary>
        void AddObject(object key, object item, int expire);

        /// <summary>
        /// 写入缓存，到 expire 时过期
        /// </summary>
        void AddObject(object key, object item, DateTime expire);

        /// <summary>
        /// 读取缓存，没有或已过期时为 null
        /// </summary>
        object GetObject(object key);

        /// <summary>
        /// 移除缓存
        /// </summary>
        void RemoveObject(object key);

        /// <summary>
        /// 缓存中保存该项所用的键
        /// </summary>
        string GetCacheKey(object key);
    }
}
