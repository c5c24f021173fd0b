/*
 * Declares string-keyed BuyingFavorite operations: get, insert, update, delete and list queries on
 * top of IBusinessBase.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;

namespace ZenlaLia.Buying.Business
{
    public interface IBuyingFavoriteBusiness : IBusinessBase<BuyingFavorite, string>
    {
        BuyingFavorite GetById(string id);

        object Insert(BuyingFavorite entity);

        /// <summary>
        /// Spelled UpDate, which is a name separate from the inherited Update overloads.
        /// </summary>
        int UpDate(BuyingFavorite entity);

        int Delete(BuyingFavorite entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query) and hides it here.
        /// </summary>
        int Delete(string id);


        IList<BuyingFavorite> GetAllBuyingFavoriteBy();

        IList<BuyingFavorite> GetAllBuyingFavoriteBy(object objQuery);

        IList<BuyingFavorite> GetAllBuyingFavoriteBy(object objQuery, PageStructure page);

    }
}
