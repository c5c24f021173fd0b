using System;

namespace ValtaVel.Utility.Objects
{
    /// <summary>
    /// 反射对象指定构造器
    /// </summary>
	public interface IObjectFactory
	{
        /// <summary>
        /// 创建构造器
        /// </summary>
        /// <param name="typeToCreate">Type</param>
        /// <param name="types">构造器参数</param>
        /// <returns>构造器工厂</returns>
		IFactory CreateFactory(Type typeToCreate, Type[] types);
	}
}
