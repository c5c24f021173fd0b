using System;

namespace ValtaVel.Utils
{
    public static partial class Function
    {
        public static void WriteDebugLog(string message, Exception ex) { throw new NotImplementedException(); }
        public static void WriteInfoLog(string message, Exception ex) { throw new NotImplementedException(); }
        public static void WriteErrorLog(string message, Exception ex) { throw new NotImplementedException(); }
    }
}
