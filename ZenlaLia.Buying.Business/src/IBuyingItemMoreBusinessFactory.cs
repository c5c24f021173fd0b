/*
 * Hands out an IBuyingItemMoreBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IBuyingItemMoreBusinessFactory
    {
        IBuyingItemMoreBusiness CreateBuyingItemMoreBusiness();
    }
}
