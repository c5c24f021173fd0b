namespace ValtaVel.Utility.Objects
{
    /// <summary>
    /// 反射对象构造器
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// 创建对象实例
        /// </summary>
        /// <param name="parameters">构造器参数</param>
        object CreateInstance(object[] parameters);
    }
}
