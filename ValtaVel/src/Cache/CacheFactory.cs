using System;

namespace ValtaVel.Cache
{
    /// <summary>
    /// 缓存工厂
    /// </summary>
    public static class CacheFactory
    {
        /// <summary>
        /// 创建缓存；kind 为 "Memory"（进程内缓存），name 为缓存名
        /// </summary>
        public static ICache CreateCache(string kind, string name)
        {
            if (kind == "Memory")
                return new MemoryCache(name);
            throw new NotSupportedException("Cache kind '" + kind + "' is not supported.");
        }
    }
}
