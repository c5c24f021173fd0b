/*
 * Hands out an ISysItemConfigBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface ISysItemConfigBusinessFactory
    {
        ISysItemConfigBusiness CreateSysItemConfigBusiness();
    }
}
