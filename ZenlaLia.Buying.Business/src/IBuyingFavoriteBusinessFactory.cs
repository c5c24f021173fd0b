/*
 * Hands out an IBuyingFavoriteBusiness so callers depend only on the interface.
 */
namespace ZenlaLia.Buying.Business
{
    public interface IBuyingFavoriteBusinessFactory
    {
        IBuyingFavoriteBusiness CreateBuyingFavoriteBusiness();
    }
}
