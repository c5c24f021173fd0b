using System;

namespace ValtaVel.Utils
{
    public class Identity
    {
        public static Identity Instance() { throw new NotImplementedException(); }
        public long GetIdentity() { throw new NotImplementedException(); }
    }
}
