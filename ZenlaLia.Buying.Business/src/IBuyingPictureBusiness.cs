/*
 * Declares BuyingPicture operations keyed by a long id on top of IBusinessBase. Its list queries
 * return List rather than IList.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using System.Collections;


namespace ZenlaLia.Buying.Business
{
    public interface IBuyingPictureBusiness : IBusinessBase<BuyingPicture, long>
    {
        BuyingPicture GetById(long id);

        object Insert(BuyingPicture entity);

        int Update(BuyingPicture entity);

        /// <summary>
        /// Update overload that takes the values as a Hashtable instead of an entity.
        /// </summary>
        int Update(Hashtable entity);

        int Delete(BuyingPicture entity);

        /// <summary>
        /// Deletes by a string BR id, unlike Delete(long id), which uses the picture's own long
        /// key.
        /// </summary>
        int DeleteByBRId(string brId);

        int Delete(long id);

        List<BuyingPicture> GetAllBuyingPicture();

        List<BuyingPicture> GetAllBuyingPicture(object objQuery);

        List<BuyingPicture> GetAllBuyingPicture(object objQuery, PageStructure page);

    }
}
