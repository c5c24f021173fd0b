using ValtaVel.Utility.Objects.Members;

namespace ValtaVel.Utility.Objects
{
    /// <summary>
    /// 按名称读取对象成员
    /// </summary>
    public static class ObjectProbe
    {
        /// <summary>
        /// 用访问器工厂读取 obj 的公共属性或字段 name
        /// </summary>
        public static object GetMember(object obj, string name, AccessorFactory factory)
        {
            return factory.GetAccessorFactory.CreateGetAccessor(obj.GetType(), name).Get(obj);
        }
    }
}
