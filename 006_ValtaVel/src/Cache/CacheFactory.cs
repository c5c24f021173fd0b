using System;

namespace ValtaVel.Cache
{
    public static class CacheFactory
    {
        public static ICache CreateCache(string kind, string name)
        {
            throw new NotImplementedException();
        }
    }
}
