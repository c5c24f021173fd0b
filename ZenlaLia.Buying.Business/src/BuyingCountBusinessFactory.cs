/*
 * Supplies callers with an IBuyingCountBusiness, building a new BuyingCountBusiness on each call
 * with no shared state.
 */
namespace ZenlaLia.Buying.Business
{
    using ZenlaLia.Buying.Business.Default;

    public class BuyingCountBusinessFactory : IBuyingCountBusinessFactory
    {
        public IBuyingCountBusiness CreateBuyingCountBusiness()
        {
            return new BuyingCountBusiness();
        }
    }
}
