/*
 * Hands out an IBuyingCountBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IBuyingCountBusinessFactory
    {
        IBuyingCountBusiness CreateBuyingCountBusiness();
    }
}
