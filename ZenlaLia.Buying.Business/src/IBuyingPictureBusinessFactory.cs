/*
 * Hands out an IBuyingPictureBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IBuyingPictureBusinessFactory
    {
        IBuyingPictureBusiness CreateBuyingPictureBusiness();
    }
}
