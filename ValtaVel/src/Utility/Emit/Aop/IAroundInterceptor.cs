using System.Runtime.Remoting.Messaging;

namespace ValtaVel.Utility.Emit.Aop
{
    /// <summary>
    /// 环绕拦截器接口
    /// </summary>
    public interface IAroundInterceptor
    {
        /// <summary>
        /// 调用方法之前，调用方法之后，若跨越节点调用方法之前
        /// </summary>
        /// <param name="method">被拦截的方法</param>
        /// <returns>返回值</returns>
        object AroundCall(InterceptedMethod method);
    }

    /// <summary>
    /// Paired hooks around a call. PreProcess runs before it; PostProcess runs after it and
    /// receives its result. Neither can replace that result, unlike AroundCall.
    /// </summary>
    public interface IMethodInterceptor
    {

        /// <summary>
        /// 调用方法之前。。。
        /// </summary>
        /// <param name="method">被拦截的方法</param>
        void PreProcess(InterceptedMethod method);

        /// <summary>
        /// 调用方法之后
        /// </summary>
        /// <param name="method">被拦截的方法</param>
        /// <param name="returnVal">方法调用后结果</param>
        void PostProcess(InterceptedMethod method, object returnVal);
    }
}
