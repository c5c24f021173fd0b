/*
 * Derives from BusinessFactory and returns a newly built BuyingPictureBusiness on each call, typed
 * as IBuyingPictureBusiness.
 */
namespace ZenlaLia.Buying.Business
{
    using ZenlaLia.Buying.Business.Default;

    public class BuyingPictureBusinessFactory : BusinessFactory, IBuyingPictureBusinessFactory
    {
        public IBuyingPictureBusiness CreateBuyingPictureBusiness()
        {
            return new BuyingPictureBusiness();
        }
    }
}
