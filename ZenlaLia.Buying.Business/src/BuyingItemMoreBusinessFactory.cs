using ZenlaLia.Buying.Business.Default;

namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// BuyingItemMoreBusinessFactory
    /// </summary>
    public class BuyingItemMoreBusinessFactory : BusinessFactory, IBuyingItemMoreBusinessFactory
    {


        #region IBuyingItemMoreBusinessFactory 成员

        /// <summary>
        /// Create a new BuyingItemMoreBusiness
        /// </summary>
        /// <returns>Return a new BuyingItemMoreBusiness</returns>
        public IBuyingItemMoreBusiness CreateBuyingItemMoreBusiness()
        {
            // Returns a new BuyingItemMoreBusiness on each call, which opens its own sessions.
            return new BuyingItemMoreBusiness();
        }

        #endregion
    }
}
