/*
 * Carries a reflected method and its argument array to an interceptor; PermissionsClient builds
 * one per call and passes it to AroundCall.
 */
using System;
using System.Reflection;

namespace ValtaVel.Utility.Emit
{
    /// <summary>
    /// 被拦截的方法调用：方法及其参数
    /// </summary>
    public class InterceptedMethod
    {
        public InterceptedMethod(MethodInfo method, object[] arguments)
        {
            Method = method;
            Arguments = arguments;
        }

        public MethodInfo Method { get; set; }
        public object[] Arguments { get; set; }
    }
}
