using ZenlaLia.Buying.Business.Default;

namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// UserItemBusinessFactory
    /// </summary>
    public class UserItemBusinessFactory : BusinessFactory, IUserItemBusinessFactory
    {


        #region IUserItemBusinessFactory 成员

        /// <summary>
        /// Create a new UserItemBusiness
        /// </summary>
        /// <returns>Return a new UserItemBusiness</returns>
        public IUserItemBusiness CreateUserItemBusiness()
        {
            // Each call returns a new instance, and with it new sessions from the BusinessBase
            // constructor. Callers share no transaction state across instances.
            return new UserItemBusiness();
        }

        #endregion
    }
}
