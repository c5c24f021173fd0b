/*
 * Hands out an IBuyingItemBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IBuyingItemBusinessFactory
    {
        IBuyingItemBusiness CreateBuyingItemBusiness();
    }
}
