/*
 * Inherits BusinessFactory and builds a fresh QuotationAllBusiness per call, returned as
 * IQuotationAllBusiness.
 */
namespace ZenlaLia.Buying.Business
{
    using ZenlaLia.Buying.Business.Default;

    public class QuotationAllBusinessFactory : BusinessFactory, IQuotationAllBusinessFactory
    {
        public IQuotationAllBusiness CreateQuotationAllBusiness()
        {
            return new QuotationAllBusiness();
        }
    }
}
