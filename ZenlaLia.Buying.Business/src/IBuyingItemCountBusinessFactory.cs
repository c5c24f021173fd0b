/*
 * Hands out an IBuyingItemCountBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IBuyingItemCountBusinessFactory
    {
        IBuyingItemCountBusiness CreateBuyingItemCountBusiness();
    }
}
