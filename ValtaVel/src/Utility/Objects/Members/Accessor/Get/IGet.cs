using System.Reflection.Emit;

namespace ValtaVel.Utility.Objects.Members.Accessor.Get
{
    /// <summary>
    /// IGet
    /// </summary>
    public interface IGet
    {
        /// <summary>
        /// Get
        /// </summary>
        object Get(object target);
    }
}
