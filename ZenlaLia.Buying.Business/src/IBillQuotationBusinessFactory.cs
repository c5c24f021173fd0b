/*
 * Hands out an IBillQuotationBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IBillQuotationBusinessFactory
    {
        IBillQuotationBusiness CreateBillQuotationBusiness();
    }
}
