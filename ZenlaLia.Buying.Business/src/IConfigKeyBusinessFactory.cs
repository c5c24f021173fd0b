/*
 * Hands out an IConfigKeyBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IConfigKeyBusinessFactory
    {
        IConfigKeyBusiness CreateConfigKeyBusiness();
    }
}
