/*
 * Hands out an IItemFilesBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IItemFilesBusinessFactory
    {
        IItemFilesBusiness CreateItemFilesBusiness();
    }
}
