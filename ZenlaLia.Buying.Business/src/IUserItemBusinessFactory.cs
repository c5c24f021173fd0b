/*
 * Hands out an IUserItemBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IUserItemBusinessFactory
    {
        IUserItemBusiness CreateUserItemBusiness();
    }
}
