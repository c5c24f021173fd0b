/*
 * Returns a brand-new ItemFilesBusiness on each call, typed as IItemFilesBusiness; the factory
 * derives from BusinessFactory.
 */
namespace ZenlaLia.Buying.Business
{
    using ZenlaLia.Buying.Business.Default;

    public class ItemFilesBusinessFactory : BusinessFactory, IItemFilesBusinessFactory
    {
        public IItemFilesBusiness CreateItemFilesBusiness()
        {
            return new ItemFilesBusiness();
        }
    }
}
