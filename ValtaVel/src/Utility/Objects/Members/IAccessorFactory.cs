using System;
using System.Reflection.Emit;

namespace ValtaVel.Utility.Objects.Members
{
    /// <summary>
    /// IGetAccessorFactory
    /// </summary>
    public interface IGetAccessorFactory
    {
        /// <summary>
        /// 创建Get委托
        /// </summary>
        IGetAccessor CreateGetAccessor(Type targetType, string name);
    }

    /// <summary>
    /// ISetAccessorFactory
    /// </summary>
    public interface ISetAccessorFactory
    {
        /// <summary>
        /// 创建Set委托
        /// </summary>
        ISetAccessor CreateSetAccessor(Type targetType, string name);
    }

    /// <summary>
    /// IMethodAccessorFactory
    /// </summary>
    public interface IMethodAccessorFactory
    {
        /// <summary>
        /// 创建方法委托
        /// </summary>
        IMethodAccessor CreateMethodAccessor(Type targetType, string name);
    }
}
