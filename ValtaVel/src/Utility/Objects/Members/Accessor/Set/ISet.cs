using System.Reflection.Emit;

namespace ValtaVel.Utility.Objects.Members.Accessor.Set
{
    /// <summary>
    /// ISet
    /// </summary>
    public interface ISet
    {
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="target">对象</param>
        /// <param name="value">值</param>
        void Set(object target, object value);
    }
}
