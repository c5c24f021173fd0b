using ZenlaLia.Buying.Business.Default;

namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// BuyingRequestBusinessFactory
    /// </summary>
    public class BuyingRequestBusinessFactory : IBuyingRequestBusinessFactory
    {


        #region IBuyingRequestBusinessFactory 成员

        /// <summary>
        /// Create a new BuyingRequestBusiness
        /// </summary>
        /// <returns>Return a new BuyingRequestBusiness</returns>
        public IBuyingRequestBusiness CreateBuyingRequestBusiness()
        {
            // This factory implements its interface directly and does not derive from
            // BusinessFactory. It still returns a new instance each time.
            return new BuyingRequestBusiness();
        }

        #endregion
    }
}
