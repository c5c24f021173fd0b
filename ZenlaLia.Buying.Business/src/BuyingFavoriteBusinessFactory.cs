/*
 * Hands out IBuyingFavoriteBusiness instances, constructing a fresh BuyingFavoriteBusiness per
 * call rather than reusing one.
 */
namespace ZenlaLia.Buying.Business
{
    using ZenlaLia.Buying.Business.Default;

    public class BuyingFavoriteBusinessFactory : IBuyingFavoriteBusinessFactory
    {
        public IBuyingFavoriteBusiness CreateBuyingFavoriteBusiness()
        {
            return new BuyingFavoriteBusiness();
        }
    }
}
