/*
 * Hands out an IProductTypeBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IProductTypeBusinessFactory
    {
        IProductTypeBusiness CreateProductTypeBusiness();
    }
}
