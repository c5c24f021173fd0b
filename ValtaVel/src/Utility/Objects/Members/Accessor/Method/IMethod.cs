using System.Reflection;
using System.Reflection.Emit;

namespace ValtaVel.Utility.Objects.Members.Accessor.Method
{
     /// <summary>
     /// IMethod
     /// </summary>
    public interface IMethod
    {
        /// <summary>
        /// 调用
        /// </summary>
        /// <param name="instance">对象</param>
        /// <param name="parameters">参数</param>
        object Invoke(object instance, params object[] parameters);

        /// <summary>
        /// 方法参数
        /// </summary>
        ParameterInfo[] Parameters { get; }
    }
}
