/*
 * Holds no state or logic; some factories derive from it, while others only implement their own
 * interface.
 */
namespace ZenlaLia.Buying.Business
{
    /// <summary>抽象工厂
    /// 
    /// </summary>
    public abstract class BusinessFactory : IBusinessFactory
    {
        #region Constructors (1) 

        protected BusinessFactory()
        {
        }

        #endregion Constructors 
    }
}
