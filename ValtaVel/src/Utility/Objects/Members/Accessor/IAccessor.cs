using System;
using System.Reflection.Emit;

namespace ValtaVel.Utility.Objects.Members.Accessor
{
    /// <summary>
    /// Accessor
    /// </summary>
    public interface IAccessor
    {
        /// <summary>
        /// Name of the member this accessor was created for.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 类型
        /// </summary>
        Type MemberType { get; }
    }
}
