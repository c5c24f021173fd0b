/*
 * Hands out an IQuotationAllBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IQuotationAllBusinessFactory
    {
        IQuotationAllBusiness CreateQuotationAllBusiness();
    }
}
