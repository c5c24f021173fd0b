using System;
using System.Reflection.Emit;

namespace ValtaVel.Utility.Emit
{
	/// <summary>
	/// Emit功能，支持AOP原理
	/// </summary>
	public interface IProxyEmitter 
	{
		/// <summary>
		/// 创建接口代理Type
		/// </summary>
		/// <typeparam name="TInterface">接口定义类型</typeparam>
        Type EmitProxyType<TInterface>();

		/// <summary>
		/// 创建继承代理Type
		/// </summary>
		/// <typeparam name="TInterface">继承类定义类型</typeparam>
		/// <param name="originType">被代理对象类型</param>
        Type EmitProxyType<TInterface>(Type originType);

		/// <summary>
		/// 将动态程序集保存成文件（调试使用）
		/// </summary>
		void Save();
		
	}
}
