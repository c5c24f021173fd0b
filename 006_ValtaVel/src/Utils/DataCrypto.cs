using System;

namespace ValtaVel.Utils
{
    public static class DataCrypto
    {
        public static string SimpleEncryp(string text) { throw new NotImplementedException(); }
        public static string SimpleDecryp(string text) { throw new NotImplementedException(); }
        public static string HMACMD5(string text) { throw new NotImplementedException(); }
    }
}
