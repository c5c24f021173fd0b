using System;
using System.Reflection;

namespace ValtaVel.Utility.Emit
{
    public class InterceptedMethod
    {
        public MethodInfo Method { get; set; }
        public object[] Arguments { get; set; }
    }
}
