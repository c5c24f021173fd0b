/*
 * Declares string-keyed BuyingItemCount operations on top of IBusinessBase. Besides get, insert,
 * update and delete, it lists counts by filter, by page, or by their linked BuyingItem. That
 * BuyingItem can be given as a string id or as an entity, and there is also a paged Hashtable
 * form.
 */
using System.Collections.Generic;

using ZenlaLia.Buying.Model;
using ValtaVel.Database;
using System.Collections;


namespace ZenlaLia.Buying.Business
{
    public interface IBuyingItemCountBusiness : IBusinessBase<BuyingItemCount, string>
    {
        BuyingItemCount GetById(string id);

        object Insert(BuyingItemCount entity);

        int Update(BuyingItemCount entity);

        int UpdateSomeVal(System.Collections.Hashtable table);

        int Delete(BuyingItemCount entity);

        /// <summary>
        /// Has the same signature as the inherited Delete(string query), so it hides that member
        /// through this interface. One public Delete(string) in a class serves both.
        /// </summary>
        int Delete(string id);


        IList<BuyingItemCount> GetAllBuyingItemCount();

        IList<BuyingItemCount> GetAllBuyingItemCount(object objQuery);

        IList<BuyingItemCount> GetAllBuyingItemCount(object objQuery, PageStructure page);

        IList<BuyingItemCount> GetAllBuyingItemCountByPage(System.Collections.Hashtable table, PageStructure page);

        IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItemId(string id);

        IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItemId(string id, PageStructure page);

        IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItem(BuyingItem objEntity);

        /// <summary>
        /// The paged form takes its BuyingItem filter as a Hashtable, not as a BuyingItem entity.
        /// </summary>
        IList<BuyingItemCount> GetAllBuyingItemCountByBuyingItem(Hashtable objEntity, PageStructure page);

    }
}
