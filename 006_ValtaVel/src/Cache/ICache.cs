using System;

namespace ValtaVel.Cache
{
    /// <summary>
    /// A named cache of objects.
    /// </summary>
    public interface ICache
    {
        void AddObject(object key, object item);
        void AddObject(object key, object item, int expire);
        void AddObject(object key, object item, DateTime expire);
        object GetObject(object key);
        void RemoveObject(object key);
        string GetCacheKey(object key);
    }
}
