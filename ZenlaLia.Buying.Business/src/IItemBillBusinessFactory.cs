/*
 * Hands out an IItemBillBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IItemBillBusinessFactory
    {
        IItemBillBusiness CreateItemBillBusiness();
    }
}
