/*
 * Creates a new BuyingItemCountBusiness on every call, exposed as IBuyingItemCountBusiness; the
 * factory also derives from BusinessFactory.
 */
namespace ZenlaLia.Buying.Business
{
    using ZenlaLia.Buying.Business.Default;

    public class BuyingItemCountBusinessFactory : BusinessFactory, IBuyingItemCountBusinessFactory
    {
        public IBuyingItemCountBusiness CreateBuyingItemCountBusiness()
        {
            return new BuyingItemCountBusiness();
        }
    }
}
